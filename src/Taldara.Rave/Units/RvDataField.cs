/*
 * Hands the thirteen data field class prototypes to the Rave class registry twice: once as
 * components and once as module classes of this unit.
 */
using Elrevia.Delphi;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RvDataField unit: registers the data field classes a data view holds, so that a
    /// project stream can name them.
    /// </summary>
    [TUnitName("Taldara.Rave.RvDataField")]
    public sealed class RvDataField
    {
        public static void RaveRegister()
        {
            // Both registrations below take this one array, so a field type added here is
            // registered in both roles at once, in the order listed.
            TRaveComponent.RaveComponentClass[] Fields = new TRaveComponent.RaveComponentClass[]
            {
                TRaveStringField.TRaveStringFieldClassInfo.stringFieldPrototype,
                TRaveIntegerField.TRaveIntegerFieldClassInfo.integerFieldPrototype,
                TRaveBooleanField.TRaveBooleanFieldClassInfo.booleanFieldPrototype,
                TRaveFloatField.TRaveFloatFieldClassInfo.floatFieldPrototype,
                TRaveCurrencyField.TRaveCurrencyFieldClassInfo.currencyFieldPrototype,
                TRaveBCDField.TRaveBCDFieldClassInfo.bcdFieldPrototype,
                TRaveDateTimeField.TRaveDateTimeFieldClassInfo.dateTimeFieldPrototype,
                TRaveDateField.TRaveDateFieldClassInfo.dateFieldPrototype,
                TRaveTimeField.TRaveTimeFieldClassInfo.timeFieldPrototype,
                TRaveBlobField.TRaveBlobFieldClassInfo.blobFieldPrototype,
                TRaveMemoField.TRaveMemoFieldClassInfo.memoFieldPrototype,
                TRaveGraphicField.TRaveGraphicFieldClassInfo.graphicFieldPrototype,
                TRaveInt64Field.TRaveInt64FieldClassInfo.int64FieldPrototype
            };
            // The empty category string is passed through to the component registration as it
            // stands.
            RvClass.RegisterRaveComponents("", Fields);
            // The module name is this unit's own class name, the same pattern RvProj follows with
            // "RvProj".
            RvClass.RegisterRaveModuleClasses("RvDataField", Fields);
        }
    }
}
