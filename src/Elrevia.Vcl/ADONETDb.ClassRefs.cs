namespace Elrevia.Vcl
{
	// The class reference singleton of each ADONETDb class, set by its metaclass's static constructor.
	public partial class TADONETField { public partial class TADONETFieldClass { public static TADONETFieldClass FLazyAllocatedSingleton; } }
	public partial class TADONETStringField { public partial class TADONETStringFieldClass { public static new TADONETStringFieldClass FLazyAllocatedSingleton; } }
	public partial class TADONETBooleanField { public partial class TADONETBooleanFieldClass { public static new TADONETBooleanFieldClass FLazyAllocatedSingleton; } }
	public partial class TADONETDateTimeField { public partial class TADONETDateTimeFieldClass { public static new TADONETDateTimeFieldClass FLazyAllocatedSingleton; } }
	public partial class TADONETBinaryField { public partial class TADONETBinaryFieldClass { public static new TADONETBinaryFieldClass FLazyAllocatedSingleton; } }
	public partial class TADONETGuidField { public partial class TADONETGuidFieldClass { public static new TADONETGuidFieldClass FLazyAllocatedSingleton; } }
	public partial class TADONETObjectField { public partial class TADONETObjectFieldClass { public static new TADONETObjectFieldClass FLazyAllocatedSingleton; } }
	public partial class TADONETNumericField { public partial class TADONETNumericFieldClass { public static new TADONETNumericFieldClass FLazyAllocatedSingleton; } }
	public partial class TADONETIntegerField { public partial class TADONETIntegerFieldClass { public static new TADONETIntegerFieldClass FLazyAllocatedSingleton; } }
	public partial class TADONETFloatField { public partial class TADONETFloatFieldClass { public static new TADONETFloatFieldClass FLazyAllocatedSingleton; } }
	public partial class TCustomConnector { public partial class TCustomConnectorClass { public static TCustomConnectorClass FLazyAllocatedSingleton; } }
	public partial class TCustomADONETConnector { public partial class TCustomADONETConnectorClass { public static new TCustomADONETConnectorClass FLazyAllocatedSingleton; } }
	public partial class TADONETConnector { public partial class TADONETConnectorClass { public static new TADONETConnectorClass FLazyAllocatedSingleton; } }
	public partial class TCustomListConnector { public partial class TCustomListConnectorClass { public static new TCustomListConnectorClass FLazyAllocatedSingleton; } }
	public partial class TListConnector { public partial class TListConnectorClass { public static new TListConnectorClass FLazyAllocatedSingleton; } }
}
