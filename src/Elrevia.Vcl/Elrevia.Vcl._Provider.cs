/*
 * Implements a provider component that answers requests to read records or metadata, apply a delta
 * of updates, fetch a row, run a command and return parameters. Each public request goes through a
 * method that wraps a virtual Internal step with optional before and after handlers. Every handler
 * receives the provider and an OwnerData variant by reference, so callers and handlers can pass
 * state both ways. The Internal steps here return Null or do nothing, so descendants supply the
 * data work. Apply requests also use two instance fields, OwnerData and the active update
 * exception, which hold values only during one call. Most other members forward component,
 * streaming and class-reference behaviour to helper classes, and explicit interface members route
 * to virtual methods so that descendant overrides are reached either way.
 */
namespace Elrevia.Vcl {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Vcl.Design;
    using Elrevia.Vcl.Units;
    using TypInfo = Elrevia.Vcl.Units.TypInfo;
    
    
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.Provider")]
    [System.ComponentModel.Design.Serialization.RootDesignerSerializerAttribute("", "", false)]
    public abstract partial class TCustomProvider : System.ComponentModel.Component, System.IDisposable, Elrevia.Vcl.IProviderComponent, Elrevia.Vcl.IProviderPersistent {
        
        /// <summary>
        /// Backs the Data property. Count -1 with only grMetaData set asks for metadata rather than
        /// a record batch. The record count that comes back is discarded.
        /// </summary>
        [return: OleVariant()]
        private object GetData() {
            // The flag set is narrowed to a byte and widened to an int, which is the shape that
            // GetRecords expects for its Options argument.
            Elrevia.Vcl.TGetRecordOptions Flags = TGetRecordOptions.grMetaData;
            // Filled by GetRecords. For GetData's metadata request it is whatever
            // InternalGetRecords returned, which is Null in the base class.
            object result;
            // Exists only because the GetRecords overload has an out parameter. The count is never
            // read.
            int OutCount;
            // Goes through the public GetRecords overload, so the before and after record hooks
            // fire on every read of Data, with an empty command and null Params and OwnerData.
            result = GetRecords(-1, out OutCount, ((int)(byte)(Flags)));
            // Neither the hooks nor the parameter step in DoGetRecords replace this value, so it
            // is the Internal step's answer passed through unchanged.
            return result;
        }
        
        /// <summary>
        /// Runs one apply request in this order: validate hook, before hook, InternalApplyUpdates,
        /// then the after hook in a finally. Both public ApplyUpdates overloads end up here.
        /// ErrorCount is assigned only by the apply step, so if the validate or before hook throws,
        /// the method leaves by exception and ErrorCount is never returned to the caller.
        /// </summary>
        [return: OleVariant()]
        protected internal virtual object DoApplyUpdates([In()] [OleVariant()] object Delta, int MaxErrors, out int ErrorCount, [OleVariant()] ref object OwnerData) {
            // Holds the same object as the caught e. It is used only to pass the failure to
            // SetActiveUpdateException before the rethrow.
            System.Exception lException;
            // Clears any exception left by an earlier call, so ActiveUpdateException never reports
            // a failure from a previous request.
            SetActiveUpdateException(null);
            // Declared outside both try blocks so the final return can read it. C#
            // definite-assignment rules accept this because every normal path passes the
            // assignment in the innermost try.
            object result;
            // The outer try pairs with the finally that runs the after hook. The inner try catches
            // failures from the validate hook, the before hook and the apply step alike.
            try {
                try {
                    // The validate hook gets the delta before any other hook runs. If it throws,
                    // the before hook and the apply step are both skipped, but the after hook
                    // below still runs.
                    if ((this.FOnValidate != null)) {
                        // The handler field is read directly rather than through get_OnValidate,
                        // so this read takes no lock.
                        this.FOnValidate.Invoke(Delta);
                    }
                    // Runs before the value is parked in the OwnerData field, so the before hook
                    // works on the parameter only. Whatever it leaves there is what the field
                    // receives next.
                    this.DoBeforeApplyUpdates(ref OwnerData);
                    // OwnerData is parked on the component only for the length of
                    // InternalApplyUpdates. Apply code that changes the OwnerData property changes
                    // the value handed back to the caller.
                    this.OwnerData = OwnerData;
                    try {
                        // The delta, MaxErrors and ErrorCount reach only this step. Its return
                        // value becomes the result of the whole request.
                        result = InternalApplyUpdates(Delta, MaxErrors, out ErrorCount);
                    }
                    finally {
                        // Copies the stored value back to the caller's OwnerData and then resets
                        // the field to Unassigned, even when the apply step throws. The field
                        // therefore holds a value only during the apply step.
                        OwnerData = this.OwnerData;
                        // The resting value is Unassigned, not null. After the first apply
                        // request, reading the OwnerData property between requests gives
                        // Unassigned.
                        this.OwnerData = OleVariantHelper.op_Implicit(Elrevia.Vcl.Units.Variants.Unassigned());
                    }
                }
                catch (System.Exception e) {
                    // Records the failure in both places before rethrowing, so the after hook
                    // below can see it through ActiveUpdateException. The bare throw keeps the
                    // original stack trace.
                    Elrevia.Delphi.Units.System.LastException = e;
                    // The exception is set through the type rather than an instance, so the value
                    // is shared by all providers instead of kept per provider.
                    lException = e;
                    this.SetActiveUpdateException(lException);
                    // The rethrow happens before the outer finally runs. The after hook therefore
                    // runs while the exception is propagating, with the failure still stored.
                    throw;
                }
            }
            finally {
                // Keeping this try separate from the one above means the reset below runs even
                // when the after hook itself throws.
                try {
                    // The after hook runs on success and on failure alike, and it gets the
                    // OwnerData already copied back from the field. If the before or validate hook
                    // threw, it gets the value as it was at that point.
                    this.DoAfterApplyUpdates(ref OwnerData);
                }
                finally {
                    // This sits in its own finally so the stored exception is cleared even when
                    // the after hook throws. ActiveUpdateException is non-null only while
                    // DoAfterApplyUpdates runs after a failure.
                    this.SetActiveUpdateException(null);
                }
            }
            // When ApplyUpdates ends normally, result is always assigned. Any path that skips the
            // assignment leaves through the rethrow above.
            return result;
        }
        
        /// <summary>
        /// Shared by both GetRecords overloads: before hook, InternalGetRecords, after hook, then
        /// Params is rebuilt through InternalGetParams. There is no try/finally. If
        /// InternalGetRecords throws, neither the after hook nor the parameter step runs, and
        /// Params keeps whatever it held. Only the low byte of Options is converted; for example,
        /// 257 (0x101) and 1 both reach ConvertSet as the byte 1.
        /// </summary>
        [return: OleVariant()]
        protected internal virtual object DoGetRecords(int Count, out int RecsOut, int Options, [In()] string CommandText, [OleVariant()] ref object Params, [OleVariant()] ref object OwnerData) {
            // The before hook may replace OwnerData only. The Count, Options, CommandText and
            // Params it receives go no further than this method.
            this.DoBeforeGetRecords(Count, Options, CommandText, ref Params, ref OwnerData);
            // The client sends Options as a plain int. Only its low byte is converted to the
            // TGetRecordOptions set, so bits above the first eight are dropped.
            object result = this.InternalGetRecords(Count, out RecsOut, ((Elrevia.Vcl.TGetRecordOptions)(byte)Elrevia.Delphi.Units.System.ConvertSet((ulong)(byte)(Options), 1, 0, 1, 0)), CommandText, ref Params);
            // The after hook runs before the parameters are gathered, so it cannot see the Params
            // value the caller finally receives.
            this.DoAfterGetRecords(ref OwnerData);
            // A request for a positive number of records returns every parameter kind in Params.
            // Zero or a negative count, as the metadata-only call in GetData uses, returns only
            // the output and input-output values.
            if ((Count > 0)) {
                // Params is overwritten here whatever InternalGetRecords or the hooks put into it.
                Params = this.InternalGetParams(TParamTypes.ptInput | TParamTypes.ptOutput | TParamTypes.ptInputOutput | TParamTypes.ptResult);
            }
            else {
                // GetData's Count of -1 lands here. For a metadata request, only output and
                // input-output parameters come back.
                Params = this.InternalGetParams(TParamTypes.ptOutput | TParamTypes.ptInputOutput);
            }
            // Params has been replaced by now, but result is still the value InternalGetRecords
            // produced.
            return result;
        }
        
        /// <summary>
        /// The base version ignores every argument, sets RecsOut to 0 and returns Null, so a
        /// provider that does not override it yields no records even for a positive Count.
        /// Overrides must assign RecsOut, which reaches the caller unchanged through DoGetRecords.
        /// </summary>
        [return: OleVariant()]
        protected internal virtual object InternalGetRecords(int Count, out int RecsOut, TGetRecordOptions Options, [In()] string CommandText, [OleVariant()] ref object Params) {
            RecsOut = 0;
            object result = OleVariantHelper.op_Implicit(Elrevia.Vcl.Units.Variants.Null());
            return result;
        }
        
        /// <summary>
        /// The base row request returns Null whatever Row and RequestType hold. RowRequest still
        /// runs both row hooks around this call.
        /// </summary>
        [return: OleVariant()]
        protected internal virtual object InternalRowRequest([In()] [OleVariant()] object Row, TFetchOptions RequestType) {
            object result = OleVariantHelper.op_Implicit(Elrevia.Vcl.Units.Variants.Null());
            return result;
        }
        
        /// <summary>
        /// Base version does nothing with the command. Execute still runs both hooks around it and
        /// still collects the output parameters.
        /// </summary>
        protected internal virtual void InternalExecute([In()] string CommandText, [OleVariant()] ref object Params) {
        }
        
        /// <summary>
        /// The base version returns Null for any Types. The default names all five parameter kinds,
        /// the same set GetParams passes. DoGetRecords and Execute pass narrower sets, and
        /// overrides decide how those flags filter what is returned.
        /// </summary>
        [return: OleVariant()]
        protected internal virtual object InternalGetParams([DefaultParameterValue(TParamTypes.ptUnknown | TParamTypes.ptInput | TParamTypes.ptOutput | TParamTypes.ptInputOutput | TParamTypes.ptResult)] TParamTypes Types) {
            object result = OleVariantHelper.op_Implicit(Elrevia.Vcl.Units.Variants.Null());
            return result;
        }
        
        /// <summary>
        /// Every hook method has this shape. It reads the handler field without a lock and, if a
        /// handler is set, calls it with this provider and OwnerData by reference, so the handler
        /// may replace the value the caller gets back. With no handler, OwnerData is left
        /// untouched. The methods are virtual, so a descendant can react without assigning a
        /// handler.
        /// </summary>
        protected internal virtual void DoAfterApplyUpdates([OleVariant()] ref object OwnerData) {
            if ((this.FAfterApplyUpdates != null)) {
                this.FAfterApplyUpdates(this, ref OwnerData);
            }
        }
        
        /// <summary>
        /// DoApplyUpdates calls this after the validate hook and before OwnerData is parked in the
        /// field.
        /// </summary>
        protected internal virtual void DoBeforeApplyUpdates([OleVariant()] ref object OwnerData) {
            if ((this.FBeforeApplyUpdates != null)) {
                this.FBeforeApplyUpdates(this, ref OwnerData);
            }
        }
        
        /// <summary>
        /// Execute calls this after InternalExecute returns and before Params is rebuilt, so the
        /// handler cannot see the output parameters.
        /// </summary>
        protected internal virtual void DoAfterExecute([OleVariant()] ref object OwnerData) {
            if ((this.FAfterExecute != null)) {
                this.FAfterExecute(this, ref OwnerData);
            }
        }
        
        /// <summary>
        /// CommandText and Params are accepted so that an override can inspect them. The handler
        /// itself is given only the provider and OwnerData.
        /// </summary>
        protected internal virtual void DoBeforeExecute([In()] string CommandText, [OleVariant()] ref object Params, [OleVariant()] ref object OwnerData) {
            if ((this.FBeforeExecute != null)) {
                this.FBeforeExecute(this, ref OwnerData);
            }
        }
        
        /// <summary>
        /// GetParams calls this after its result is built, so the handler can change OwnerData but
        /// not the returned parameters.
        /// </summary>
        protected internal virtual void DoAfterGetParams([OleVariant()] ref object OwnerData) {
            if ((this.FAfterGetParams != null)) {
                this.FAfterGetParams(this, ref OwnerData);
            }
        }
        
        /// <summary>
        /// GetParams calls this before InternalGetParams. A change to OwnerData here reaches the
        /// after hook and the caller.
        /// </summary>
        protected internal virtual void DoBeforeGetParams([OleVariant()] ref object OwnerData) {
            if ((this.FBeforeGetParams != null)) {
                this.FBeforeGetParams(this, ref OwnerData);
            }
        }
        
        /// <summary>
        /// DoGetRecords calls this after the records are read and before Params is rebuilt.
        /// </summary>
        protected internal virtual void DoAfterGetRecords([OleVariant()] ref object OwnerData) {
            if ((this.FAfterGetRecords != null)) {
                this.FAfterGetRecords(this, ref OwnerData);
            }
        }
        
        /// <summary>
        /// As with DoBeforeExecute, Count, Options, CommandText and Params reach an override only,
        /// and the handler sees just the provider and OwnerData. Options here is still the raw int,
        /// before the low-byte conversion.
        /// </summary>
        protected internal virtual void DoBeforeGetRecords(int Count, int Options, [In()] string CommandText, [OleVariant()] ref object Params, [OleVariant()] ref object OwnerData) {
            if ((this.FBeforeGetRecords != null)) {
                this.FBeforeGetRecords(this, ref OwnerData);
            }
        }
        
        /// <summary>
        /// RowRequest calls this after InternalRowRequest returns. It is skipped if that call
        /// throws.
        /// </summary>
        protected internal virtual void DoAfterRowRequest([OleVariant()] ref object OwnerData) {
            if ((this.FAfterRowRequest != null)) {
                this.FAfterRowRequest(this, ref OwnerData);
            }
        }
        
        /// <summary>
        /// RowRequest calls this first, before RequestType is converted.
        /// </summary>
        protected internal virtual void DoBeforeRowRequest([OleVariant()] ref object OwnerData) {
            if ((this.FBeforeRowRequest != null)) {
                this.FBeforeRowRequest(this, ref OwnerData);
            }
        }
        
        /// <summary>
        /// Synchronized methods lock on the instance, so reads and writes of a handler are
        /// serialised with one another, but not with the calls that run the handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TDataRequestEvent get_OnDataRequest() {
            // Takes the instance lock only for the read. DataRequest reads the field directly.
            TDataRequestEvent result = this.FOnDataRequest;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_OnDataRequest(TDataRequestEvent Value) {
            // A plain replacement under the instance lock. Passing null removes the handler.
            this.FOnDataRequest = Value;
        }
        
        /// <summary>
        /// Each event here keeps a single handler in its field. add replaces any handler already
        /// set instead of combining delegates, and remove clears the field whatever delegate is
        /// passed. Subscribing twice keeps only the second handler, and removing either one clears
        /// it. The same holds for every event below.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TDataRequestEvent OnDataRequest {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_OnDataRequest(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_OnDataRequest(null);
            }
        }
        
        /// <summary>
        /// DoApplyUpdates invokes this handler with the delta before any other apply hook.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TOnValidate get_OnValidate() {
            TOnValidate result = this.FOnValidate;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_OnValidate(TOnValidate Value) {
            // Setting null turns off validation. DoApplyUpdates checks for null before the call.
            this.FOnValidate = Value;
        }
        
        /// <summary>
        /// OnValidate is the only handler called with the delta itself rather than OwnerData. If it
        /// throws, the apply step is skipped.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TOnValidate OnValidate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_OnValidate(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_OnValidate(null);
            }
        }
        
        /// <summary>
        /// Read and written through these synchronized accessors, but DoBeforeApplyUpdates reads
        /// the field directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_BeforeApplyUpdates() {
            TRemoteEvent result = this.FBeforeApplyUpdates;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_BeforeApplyUpdates(TRemoteEvent Value) {
            // A replaced handler applies from the next apply request on.
            this.FBeforeApplyUpdates = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        protected internal event TRemoteEvent BeforeApplyUpdates {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_BeforeApplyUpdates(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_BeforeApplyUpdates(null);
            }
        }
        
        /// <summary>
        /// The after apply handler runs on success and failure alike, and during a failure it can
        /// read ActiveUpdateException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_AfterApplyUpdates() {
            TRemoteEvent result = this.FAfterApplyUpdates;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_AfterApplyUpdates(TRemoteEvent Value) {
            // Clearing this handler also leaves ActiveUpdateException with no reader in the shown
            // code.
            this.FAfterApplyUpdates = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        protected internal event TRemoteEvent AfterApplyUpdates {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_AfterApplyUpdates(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_AfterApplyUpdates(null);
            }
        }
        
        /// <summary>
        /// DoBeforeGetRecords reads this field without the lock these accessors take.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_BeforeGetRecords() {
            TRemoteEvent result = this.FBeforeGetRecords;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_BeforeGetRecords(TRemoteEvent Value) {
            this.FBeforeGetRecords = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        protected internal event TRemoteEvent BeforeGetRecords {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_BeforeGetRecords(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_BeforeGetRecords(null);
            }
        }
        
        /// <summary>
        /// Runs after the records are read, for both GetRecords overloads and for every read of
        /// Data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_AfterGetRecords() {
            TRemoteEvent result = this.FAfterGetRecords;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_AfterGetRecords(TRemoteEvent Value) {
            this.FAfterGetRecords = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        protected internal event TRemoteEvent AfterGetRecords {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_AfterGetRecords(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_AfterGetRecords(null);
            }
        }
        
        /// <summary>
        /// Used only by DoBeforeRowRequest.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_BeforeRowRequest() {
            TRemoteEvent result = this.FBeforeRowRequest;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_BeforeRowRequest(TRemoteEvent Value) {
            this.FBeforeRowRequest = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        protected internal event TRemoteEvent BeforeRowRequest {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_BeforeRowRequest(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_BeforeRowRequest(null);
            }
        }
        
        /// <summary>
        /// Used only by DoAfterRowRequest, which runs only when InternalRowRequest returns
        /// normally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_AfterRowRequest() {
            TRemoteEvent result = this.FAfterRowRequest;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_AfterRowRequest(TRemoteEvent Value) {
            this.FAfterRowRequest = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        protected internal event TRemoteEvent AfterRowRequest {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_AfterRowRequest(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_AfterRowRequest(null);
            }
        }
        
        /// <summary>
        /// Used by DoBeforeExecute, which passes the handler only OwnerData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_BeforeExecute() {
            TRemoteEvent result = this.FBeforeExecute;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_BeforeExecute(TRemoteEvent Value) {
            this.FBeforeExecute = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        protected internal event TRemoteEvent BeforeExecute {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_BeforeExecute(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_BeforeExecute(null);
            }
        }
        
        /// <summary>
        /// Used by DoAfterExecute, which runs before the output parameters are collected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_AfterExecute() {
            TRemoteEvent result = this.FAfterExecute;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_AfterExecute(TRemoteEvent Value) {
            this.FAfterExecute = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        protected internal event TRemoteEvent AfterExecute {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_AfterExecute(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_AfterExecute(null);
            }
        }
        
        /// <summary>
        /// Used by DoBeforeGetParams at the start of GetParams.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_BeforeGetParams() {
            TRemoteEvent result = this.FBeforeGetParams;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_BeforeGetParams(TRemoteEvent Value) {
            this.FBeforeGetParams = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        protected internal event TRemoteEvent BeforeGetParams {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_BeforeGetParams(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_BeforeGetParams(null);
            }
        }
        
        /// <summary>
        /// Used by DoAfterGetParams once the parameter result is built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_AfterGetParams() {
            TRemoteEvent result = this.FAfterGetParams;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_AfterGetParams(TRemoteEvent Value) {
            this.FAfterGetParams = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        protected internal event TRemoteEvent AfterGetParams {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_AfterGetParams(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_AfterGetParams(null);
            }
        }
        
        /// <summary>
        /// A plain field write with no lock. DoApplyUpdates is the only shown caller: it sets null
        /// at the start, the exception on failure, and null again at the very end.
        /// </summary>
        protected internal void SetActiveUpdateException(System.Exception E) {
            this.FActiveUpdateAbortException = E;
        }
        
        /// <summary>
        /// Non-null only while DoApplyUpdates is running the after hook after a failure. It is null
        /// at every other time.
        /// </summary>
        protected internal System.Exception ActiveUpdateException {
            // A plain read of the field. Outside an apply request the result is null.
            get {
                System.Exception result = this.FActiveUpdateAbortException;
                return result;
            }
        }
        
        /// <summary>
        /// Holds the caller's OwnerData only while InternalApplyUpdates runs, so a descendant's
        /// apply step can read and change it without a parameter of its own. The other request
        /// kinds never set it.
        /// </summary>
        [OleVariant()]
        protected internal object OwnerData {
            [return: OleVariant()]
            get {
                object result = this.FOwnerData;
                return result;
            }
            [param: OleVariant()]
            set {
                this.FOwnerData = value;
            }
        }
        
        /// <summary>
        /// Providers start out exported. An owner that is an IProviderContainer is told about the
        /// new provider right away, so it can find the provider by name.
        /// </summary>
        public TCustomProvider(System.ComponentModel.Component AOwner) {
            // The shared component set-up with the owner runs first, before any provider field is
            // assigned or the owner is told about the provider.
            TComponentHelper.Create(this, AOwner);
            // Only this class stores the flag. The provider does not read it anywhere else.
            this.FExported = true;
            // A null owner, or one that does not implement IProviderContainer, skips registration.
            // Dispose checks the same condition before unregistering.
            if (((AOwner != null) 
                        && AOwner is IProviderContainer)) {
                ((IProviderContainer)(AOwner)).RegisterProvider(this);
            }
        }
        
        /// <summary>
        /// The Disposed_ guard makes repeated calls harmless. Unregistering comes before
        /// base.Dispose, while the owner link can still be read.
        /// </summary>
        public virtual void Dispose() {
            // Disposed_ is the only guard. A provider that was never disposed always reaches the
            // unregister step.
            if (!this.Disposed_) {
                // Mirrors the registration in the constructor, so a provider created under a
                // container owner is removed from that container when disposed.
                if (((TComponentHelper.get_Owner(this) != null) 
                            && TComponentHelper.get_Owner(this) is IProviderContainer)) {
                    ((IProviderContainer)(TComponentHelper.get_Owner(this))).UnRegisterProvider(this);
                }
                // Component.Dispose runs the standard dispose path, which removes the component
                // from any container it is sited in and raises its Disposed event.
                base.Dispose();
                // The flag is set only after base.Dispose returns. If that call throws, a later
                // Dispose runs the whole sequence again.
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// The short form for callers with no state to exchange. It passes a fresh null OwnerData,
        /// so anything the hooks write into it is discarded.
        /// </summary>
        [return: OleVariant()]
        public object ApplyUpdates([In()] [OleVariant()] object Delta, int MaxErrors, out int ErrorCount) {
            object result;
            // Starts as null rather than Unassigned. Hooks see null unless they assign something.
            object OwnerData = null;
            result = DoApplyUpdates(Delta, MaxErrors, out ErrorCount, ref OwnerData);
            return result;
        }
        
        /// <summary>
        /// The full form. The caller's OwnerData reaches the hooks and the apply step, and comes
        /// back with their changes once the after hook has run.
        /// </summary>
        [return: OleVariant()]
        public object ApplyUpdates([In()] [OleVariant()] object Delta, int MaxErrors, out int ErrorCount, [OleVariant()] ref object OwnerData) {
            object result = DoApplyUpdates(Delta, MaxErrors, out ErrorCount, ref OwnerData);
            return result;
        }
        
        /// <summary>
        /// The short form: empty CommandText and null Params and OwnerData. The Params that
        /// DoGetRecords rebuilds and any OwnerData a hook sets are both discarded. GetData reads
        /// Data through this overload.
        /// </summary>
        [return: OleVariant()]
        public object GetRecords(int Count, out int RecsOut, int Options) {
            object result;
            // An empty command, so an InternalGetRecords override receives "" here rather than
            // null.
            string CommandText = "";
            object Params = null;
            object OwnerData = null;
            result = DoGetRecords(Count, out RecsOut, Options, CommandText, ref Params, ref OwnerData);
            return result;
        }
        
        /// <summary>
        /// The full form. Params and OwnerData both come back changed: OwnerData by the hooks, and
        /// Params by the rebuild at the end of DoGetRecords.
        /// </summary>
        [return: OleVariant()]
        public object GetRecords(int Count, out int RecsOut, int Options, [In()] string CommandText, [OleVariant()] ref object Params, [OleVariant()] ref object OwnerData) {
            object result = DoGetRecords(Count, out RecsOut, Options, CommandText, ref Params, ref OwnerData);
            return result;
        }
        
        /// <summary>
        /// RequestType arrives as an int, and only its low byte is converted to TFetchOptions, as
        /// Options is in DoGetRecords. OwnerData goes only to the two row hooks. InternalRowRequest
        /// never sees it, and no parameters are collected afterwards.
        /// </summary>
        [return: OleVariant()]
        public virtual object RowRequest([In()] [OleVariant()] object Row, int RequestType, [OleVariant()] ref object OwnerData) {
            // No try/finally here: if InternalRowRequest throws, the after hook does not run. The
            // same holds in Execute and GetParams.
            this.DoBeforeRowRequest(ref OwnerData);
            // For example, RequestType 256 and RequestType 0 both reach ConvertSet as the byte 0.
            object result = this.InternalRowRequest(Row, ((Elrevia.Vcl.TFetchOptions)(byte)Elrevia.Delphi.Units.System.ConvertSet((ulong)(byte)(RequestType), 1, 0, 1, 0)));
            this.DoAfterRowRequest(ref OwnerData);
            return result;
        }
        
        /// <summary>
        /// The before hook receives CommandText and Params but may change only OwnerData. Params is
        /// then passed to InternalExecute as it came in.
        /// </summary>
        public virtual void Execute([In()] string CommandText, [OleVariant()] ref object Params, [OleVariant()] ref object OwnerData) {
            // The before hook runs first even when CommandText is empty. Nothing here checks the
            // command.
            this.DoBeforeExecute(CommandText, ref Params, ref OwnerData);
            // Params passes by reference, so an override may change it. That change is overwritten
            // by the rebuild below.
            this.InternalExecute(CommandText, ref Params);
            // Skipped if InternalExecute throws, in which case Params is left as InternalExecute
            // left it.
            this.DoAfterExecute(ref OwnerData);
            // Params is replaced after the after hook runs, so the caller receives only the output
            // and input-output values. The input values it sent are not echoed back.
            Params = this.InternalGetParams(TParamTypes.ptOutput | TParamTypes.ptInputOutput);
        }
        
        /// <summary>
        /// Returns every kind including ptUnknown, a wider set than Execute or DoGetRecords ask
        /// for. The request carries no Count or command, so the set never varies.
        /// </summary>
        [return: OleVariant()]
        public virtual object GetParams([OleVariant()] ref object OwnerData) {
            this.DoBeforeGetParams(ref OwnerData);
            // The result is built before the after hook, so the after hook cannot alter what the
            // caller receives.
            object result = this.InternalGetParams(TParamTypes.ptUnknown | TParamTypes.ptInput | TParamTypes.ptOutput | TParamTypes.ptInputOutput | TParamTypes.ptResult);
            this.DoAfterGetParams(ref OwnerData);
            return result;
        }
        
        /// <summary>
        /// DataRequest bypasses every before and after hook and every Internal step. The single
        /// OnDataRequest handler decides the whole reply, and Input goes to it unchanged.
        /// </summary>
        [return: OleVariant()]
        public virtual object DataRequest([OleVariant()] object Input) {
            object result;
            // The handler field is read directly, without the lock the accessors take.
            if ((this.FOnDataRequest != null)) {
                result = this.FOnDataRequest(this, Input);
            }
            else {
                // With no handler set, the reply is Null rather than an exception, the same as the
                // base Internal steps.
                result = OleVariantHelper.op_Implicit(Elrevia.Vcl.Units.Variants.Null());
            }
            return result;
        }
        
        /// <summary>
        /// Read-only. Each read runs a full metadata GetRecords request with its hooks, so repeated
        /// reads repeat the work and the handler calls.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [OleVariant()]
        public object Data {
            [return: OleVariant()]
            get {
                object result = this.GetData();
                return result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool Exported {
            get {
                // Defaults to true from the constructor until a caller changes it.
                bool result = this.FExported;
                return result;
            }
            set {
                // Only stores the value. Setting it does not register or unregister the provider
                // with its owner.
                this.FExported = value;
            }
        }
        
        /// <summary>
        /// The name is kept by the component helper, not in a field of this class.
        /// </summary>
        [return: TComponentName()]
        protected internal string GetName() {
            string result = TComponentHelper.GetName(this);
            return result;
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        [return: TComponentName()]
        public string get_Name() {
            // Routes through GetName so both paths read the same helper value.
            string result = this.GetName();
            return result;
        }
        
        /// <summary>
        /// The only virtual step in a rename through set_Name or IProviderComponent. The helper
        /// does the actual change.
        /// </summary>
        protected internal virtual void SetName([In()] [TComponentName()] string NewName) {
            TComponentHelper.SetName(this, NewName);
        }
        
        /// <summary>
        /// Explicit interface members like this one forward to the matching virtual method, so
        /// interface callers reach descendant overrides too.
        /// </summary>
        void Elrevia.Vcl.IProviderComponent.SetName(string NewName) {
            this.SetName(NewName);
        }
        
        /// <summary>
        /// The explicit getter and setter pair serves as the Name property. SetName is virtual, so
        /// descendants can step in on every rename, including renames made through
        /// IProviderComponent.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void set_Name([In()] [TComponentName()] string NewName) {
            this.SetName(NewName);
        }
        
        /// <summary>
        /// Tells the streaming code whether Name should be written out. The helper makes that
        /// decision.
        /// </summary>
        public bool stored_Name() {
            bool result = TComponentHelper.stored_Name(this);
            return result;
        }
        
        [return: Variant()]
        protected internal object GetTag() {
            // Whatever the helper stored is returned. A value set through Tag reads back the same
            // way.
            object result = TComponentHelper.GetTag(this);
            return result;
        }
        
        /// <summary>
        /// Tag can hold any variant. It is stored through the component helper, not in a field of
        /// this class.
        /// </summary>
        [Variant()]
        [System.ComponentModel.Browsable(true)]
        public object Tag {
            [return: Variant()]
            get {
                object result = this.GetTag();
                return result;
            }
            [param: Variant()]
            set {
                this.SetTag(value);
            }
        }
        
        protected internal void SetTag([Variant()] object Value) {
            // Any variant is handed to the helper unchecked.
            TComponentHelper.SetTag(this, Value);
        }
        
        /// <summary>
        /// Calls the helper directly rather than SetName, so a descendant's SetName override is not
        /// run here.
        /// </summary>
        protected internal void ChangeName([In()] [TComponentName()] string NewName) {
            TComponentHelper.ChangeName(this, NewName);
        }
        
        protected internal virtual void DefineProperties(TFiler Filer) {
            // Streaming of extra properties is left to the helper. Overrides can add their own by
            // extending this method.
            TComponentHelper.DefineProperties(this, Filer);
        }
        
        void Elrevia.Vcl.IProviderPersistent.DefineProperties(TFiler Filer) {
            this.DefineProperties(Filer);
        }
        
        /// <summary>
        /// Enumeration of child components for streaming is delegated to the helper with the given
        /// callback and root.
        /// </summary>
        protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) {
            TComponentHelper.GetChildren(this, Proc, Root);
        }
        
        void Elrevia.Vcl.IProviderComponent.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) {
            this.GetChildren(Proc, Root);
        }
        
        /// <summary>
        /// Both the owner and parent choice for children come from the helper unless a descendant
        /// overrides them.
        /// </summary>
        protected internal virtual System.ComponentModel.Component GetChildOwner() {
            System.ComponentModel.Component result = TComponentHelper.GetChildOwner(this);
            return result;
        }
        
        System.ComponentModel.Component Elrevia.Vcl.IProviderComponent.GetChildOwner() {
            System.ComponentModel.Component result = this.GetChildOwner();
            return result;
        }
        
        protected internal virtual System.ComponentModel.Component GetChildParent() {
            System.ComponentModel.Component result = TComponentHelper.GetChildParent(this);
            return result;
        }
        
        System.ComponentModel.Component Elrevia.Vcl.IProviderComponent.GetChildParent() {
            System.ComponentModel.Component result = this.GetChildParent();
            return result;
        }
        
        /// <summary>
        /// The owner is returned as a MarshalByRefObject, which is what the persistent interface
        /// expects.
        /// </summary>
        protected internal virtual System.MarshalByRefObject GetOwner() {
            System.MarshalByRefObject result = TComponentHelper.GetOwner(this);
            return result;
        }
        
        System.MarshalByRefObject Elrevia.Vcl.IProviderPersistent.GetOwner() {
            System.MarshalByRefObject result = this.GetOwner();
            return result;
        }
        
        /// <summary>
        /// The site object comes from the helper, not from the Site property of Component.
        /// </summary>
        protected internal TComponentSite GetSiteObject() {
            TComponentSite result = TComponentHelper.GetSiteObject(this);
            return result;
        }
        
        /// <summary>
        /// Has the shape of an EventHandler, so it can be attached to a Disposed event. The
        /// handling is done by the helper.
        /// </summary>
        protected internal void HandleDisposed(object Sender, System.EventArgs Args) {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        
        /// <summary>
        /// Runs the helper's after-load step. Overrides should call it to keep that behaviour.
        /// </summary>
        protected internal virtual void Loaded() {
            TComponentHelper.Loaded(this);
        }
        
        void Elrevia.Vcl.IProviderComponent.Loaded() {
            this.Loaded();
        }
        
        /// <summary>
        /// Add and remove notices about other components go to the helper. Overrides can react to
        /// them first.
        /// </summary>
        protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation) {
            TComponentHelper.Notification(this, AComponent, Operation);
        }
        
        void Elrevia.Vcl.IProviderComponent.Notification(System.ComponentModel.Component AComponent, TOperation Operation) {
            this.Notification(AComponent, Operation);
        }
        
        /// <summary>
        /// Only forwards to the helper. Nothing here depends on the palette.
        /// </summary>
        protected internal virtual void PaletteCreated() {
            TComponentHelper.PaletteCreated(this);
        }
        
        void Elrevia.Vcl.IProviderComponent.PaletteCreated() {
            this.PaletteCreated();
        }
        
        /// <summary>
        /// Reading state from a stream is left entirely to the helper.
        /// </summary>
        protected internal virtual void ReadState(TReader Reader) {
            TComponentHelper.ReadState(this, Reader);
        }
        
        void Elrevia.Vcl.IProviderComponent.ReadState(TReader Reader) {
            this.ReadState(Reader);
        }
        
        /// <summary>
        /// These state setters are not virtual and take no action of their own, unlike the
        /// overridable members around them.
        /// </summary>
        protected internal void SetAncestor(bool Value) {
            TComponentHelper.SetAncestor(this, Value);
        }
        
        /// <summary>
        /// SetChildren defaults to true, so by default the design flag is passed on to child
        /// components through the helper.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren) {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }
        
        protected internal void SetInline(bool Value) {
            TComponentHelper.SetInline(this, Value);
        }
        
        protected internal void SetDesignInstance(bool Value) {
            TComponentHelper.SetDesignInstance(this, Value);
        }
        
        /// <summary>
        /// Child order is set by the helper. Order is passed through unchecked.
        /// </summary>
        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order) {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }
        
        void Elrevia.Vcl.IProviderComponent.SetChildOrder(System.ComponentModel.Component Child, int Order) {
            this.SetChildOrder(Child, Order);
        }
        
        /// <summary>
        /// Updating and Updated come as a pair around a change, and both are left to the helper.
        /// </summary>
        protected internal virtual void Updating() {
            TComponentHelper.Updating(this);
        }
        
        void Elrevia.Vcl.IProviderComponent.Updating() {
            this.Updating();
        }
        
        protected internal virtual void Updated() {
            TComponentHelper.Updated(this);
        }
        
        void Elrevia.Vcl.IProviderComponent.Updated() {
            this.Updated();
        }
        
        /// <summary>
        /// The rename check is left to the helper. An override can reject a name by throwing before
        /// or after calling it.
        /// </summary>
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In()] string CurName, [In()] string NewName) {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        
        void Elrevia.Vcl.IProviderComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName) {
            this.ValidateRename(AComponent, CurName, NewName);
        }
        
        /// <summary>
        /// Container and insert checks are both delegated, so overrides are the place to add rules.
        /// </summary>
        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent) {
            TComponentHelper.ValidateContainer(this, AComponent);
        }
        
        void Elrevia.Vcl.IProviderComponent.ValidateContainer(System.ComponentModel.Component AComponent) {
            this.ValidateContainer(AComponent);
        }
        
        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent) {
            TComponentHelper.ValidateInsert(this, AComponent);
        }
        
        void Elrevia.Vcl.IProviderComponent.ValidateInsert(System.ComponentModel.Component AComponent) {
            this.ValidateInsert(AComponent);
        }
        
        /// <summary>
        /// Writing state mirrors ReadState and is handled by the helper.
        /// </summary>
        protected internal virtual void WriteState(TWriter Writer) {
            TComponentHelper.WriteState(this, Writer);
        }
        
        void Elrevia.Vcl.IProviderComponent.WriteState(TWriter Writer) {
            this.WriteState(Writer);
        }
        
        /// <summary>
        /// The public component operations from here on each forward to the helper with this
        /// instance and add no logic of their own.
        /// </summary>
        public void DestroyComponents() {
            TComponentHelper.DestroyComponents(this);
        }
        
        public void Destroying() {
            TComponentHelper.Destroying(this);
        }
        
        public virtual bool ExecuteAction(TBasicAction Action) {
            bool result = TComponentHelper.ExecuteAction(this, Action);
            return result;
        }
        
        /// <summary>
        /// The name lookup is the helper's. Nothing here handles an empty or unknown name.
        /// </summary>
        public System.ComponentModel.Component FindComponent([In()] string AName) {
            System.ComponentModel.Component result = TComponentHelper.FindComponent(this, AName);
            return result;
        }
        
        public void FreeNotification(System.ComponentModel.Component AComponent) {
            TComponentHelper.FreeNotification(this, AComponent);
        }
        
        public void RemoveFreeNotification(System.ComponentModel.Component AComponent) {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }
        
        /// <summary>
        /// The enumerator and the items it yields come from the helper.
        /// </summary>
        public TComponentEnumerator GetEnumerator() {
            TComponentEnumerator result = TComponentHelper.GetEnumerator(this);
            return result;
        }
        
        public virtual System.ComponentModel.Component GetParentComponent() {
            System.ComponentModel.Component result = TComponentHelper.GetParentComponent(this);
            return result;
        }
        
        public virtual string GetNamePath() {
            string result = TComponentHelper.GetNamePath(this);
            return result;
        }
        
        public virtual bool HasParent() {
            bool result = TComponentHelper.HasParent(this);
            return result;
        }
        
        /// <summary>
        /// Ownership bookkeeping for inserted and removed components belongs to the helper.
        /// </summary>
        public void InsertComponent(System.ComponentModel.Component AComponent) {
            TComponentHelper.InsertComponent(this, AComponent);
        }
        
        public void RemoveComponent(System.ComponentModel.Component AComponent) {
            TComponentHelper.RemoveComponent(this, AComponent);
        }
        
        public virtual void SetParentComponent(System.ComponentModel.Component Value) {
            TComponentHelper.SetParentComponent(this, Value);
        }
        
        public void SetSubComponent(bool IsSubComponent) {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }
        
        public virtual bool UpdateAction(TBasicAction Action) {
            bool result = TComponentHelper.UpdateAction(this, Action);
            return result;
        }
        
        public bool IsImplementorOf([In()] [Elrevia.Delphi.IInterfaceAttribute()] object I) {
            bool result = TComponentHelper.IsImplementorOf(this, I);
            return result;
        }
        
        public bool ReferenceInterface([In()] [Elrevia.Delphi.IInterfaceAttribute()] object I, TOperation Operation) {
            bool result = TComponentHelper.ReferenceInterface(this, I, Operation);
            return result;
        }
        
        /// <summary>
        /// Static, and the instance is passed explicitly, so these work on any Component, not only
        /// providers.
        /// </summary>
        public static void ChangeComponentName(System.ComponentModel.Component Instance, [In()] string NewName) {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }
        
        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent) {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }
        
        /// <summary>
        /// AssignTo and Assign are copied from the persistent helper, and either can be overridden.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
            TPersistentHelper.AssignTo(this, Dest);
        }
        
        void Elrevia.Vcl.IProviderPersistent.AssignTo(System.MarshalByRefObject Dest) {
            this.AssignTo(Dest);
        }
        
        public virtual void Assign(System.MarshalByRefObject Source) {
            TPersistentHelper.Assign(this, Source);
        }
        
        /// <summary>
        /// Looks up the root designer through the persistent helper.
        /// </summary>
        public virtual IDesignerNotify GetRootDesigner() {
            IDesignerNotify result = TPersistentHelper.GetRootDesigner(this);
            return result;
        }
        
        /// <summary>
        /// Routed through the object helper rather than calling Dispose in this class.
        /// </summary>
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        /// <summary>
        /// Returns the class reference for this instance's type, as the object helper defines it.
        /// </summary>
        [return: TAliasType(typeof(DelphiClassFactory))]
        public DelphiClassFactory ClassType() {
            DelphiClassFactory result = TObjectHelper.ClassType(this);
            return result;
        }
        
        [TMethodAttribute(((uint)(4u)))]
        public static string ClassName(ProviderClass Self) {
            string result = TObjectHelper.ClassName(Self);
            return result;
        }
        
        [TMethodAttribute(((uint)(4u)))]
        public static bool ClassNameIs(ProviderClass Self, [In()] string Name) {
            bool result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }
        
        [return: TAliasType(typeof(DelphiClassFactory))]
        [TMethodAttribute(((uint)(4u)))]
        public static DelphiClassFactory ClassParent(ProviderClass Self) {
            DelphiClassFactory result = TObjectHelper.ClassParent(Self);
            return result;
        }
        
        [TMethodAttribute(((uint)(4u)))]
        public static System.Type ClassInfo(ProviderClass Self) {
            System.Type result = TObjectHelper.ClassInfo(Self);
            return result;
        }
        
        /// <summary>
        /// Inheritance is decided by the helper from the class reference, not by a .NET type check
        /// here.
        /// </summary>
        [TMethodAttribute(((uint)(4u)))]
        public static bool InheritsFrom(ProviderClass Self, DelphiClassFactory AClass) {
            bool result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }
        
        [TMethodAttribute(((uint)(4u)))]
        public static System.Reflection.MemberInfo MethodAddress(ProviderClass Self, [In()] string AName) {
            System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }
        
        [TMethodAttribute(((uint)(4u)))]
        public static string MethodName(ProviderClass Self, System.Reflection.MemberInfo ACode) {
            string result = TObjectHelper.MethodName(Self, ACode);
            return result;
        }
        
        /// <summary>
        /// Field lookup by name is done by the helper on this instance.
        /// </summary>
        public object FieldAddress([In()] string AName) {
            object result = TObjectHelper.FieldAddress(this, AName);
            return result;
        }
        
        /// <summary>
        /// Message takes a reference, so the helper's handler may replace it.
        /// </summary>
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class ProviderClass : DelphiClassFactory {
            
            /// <summary>
            /// Binds this class reference to TCustomProvider. Descendant class references are
            /// expected to set their own type handle.
            /// </summary>
            public ProviderClass() {
                // Binds to TCustomProvider, which is abstract, so this handle names a type that
                // cannot itself be instantiated.
                this.FInstanceTypeHandle = typeof(TCustomProvider).TypeHandle;
            }
            
            /// <summary>
            /// One shared default instance is built the first time the type is used.
            /// </summary>
            static ProviderClass() {
                // A static constructor runs at most once, before the type is first used, so all
                // code that reads the default sees this same instance.
                defaultInstance = new ProviderClass();
            }
            
            /// <summary>
            /// Base factory returns null. A caller must check the result before using it as a
            /// provider.
            /// </summary>
            public virtual object CreateProvider(System.ComponentModel.Component AOwner) {
                // AOwner is ignored. A descendant factory has to override this to return a real
                // provider.
                object result = null;
                return result;
            }
            
            /// <summary>
            /// The flag and both identifiers go to the helper with the class reference itself.
            /// Nothing in this class changes.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In()] string ClassID, [In()] string ProgID) {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
