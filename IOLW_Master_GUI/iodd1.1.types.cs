using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class DocumentInfoT {
    
    private string versionField;
    
    private System.DateTime releaseDateField;
    
    private string copyrightField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
    public System.DateTime releaseDate {
        get {
            return this.releaseDateField;
        }
        set {
            this.releaseDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string copyright {
        get {
            return this.copyrightField;
        }
        set {
            this.copyrightField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class FeaturesT {
    
    private bool blockParameterField;
    
    private bool dataStorageField;
    
    private ushort[] profileCharacteristicField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool blockParameter {
        get {
            return this.blockParameterField;
        }
        set {
            this.blockParameterField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool dataStorage {
        get {
            return this.dataStorageField;
        }
        set {
            this.dataStorageField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort[] profileCharacteristic {
        get {
            return this.profileCharacteristicField;
        }
        set {
            this.profileCharacteristicField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class DatatypeCollectionT {
    
    private DatatypeT[] datatypeField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Datatype")]
    public DatatypeT[] Datatype {
        get {
            return this.datatypeField;
        }
        set {
            this.datatypeField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class VariableCollectionT {
    
    private StdVariableRefT[] stdVariableRefField;
    
    private VariableCollectionTVariable[] variableField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("StdVariableRef")]
    public StdVariableRefT[] StdVariableRef {
        get {
            return this.stdVariableRefField;
        }
        set {
            this.stdVariableRefField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Variable")]
    public VariableCollectionTVariable[] Variable {
        get {
            return this.variableField;
        }
        set {
            this.variableField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class ProcessDataCollectionT {
    
    private ProcessDataT[] processDataField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ProcessData")]
    public ProcessDataT[] ProcessData {
        get {
            return this.processDataField;
        }
        set {
            this.processDataField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class ErrorTypeCollectionT {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class EventCollectionT {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class UserInterfaceT {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class DeviceVariantCollectionT {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class ExternalTextCollectionT {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class TextRefT {
    
    private string textIdField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string textId {
        get {
            return this.textIdField;
        }
        set {
            this.textIdField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IOLinkCommNetworkProfileT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IOLinkWirelessCommNetworkProfileT))]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public abstract partial class CommNetworkProfileT {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class IOLinkCommNetworkProfileT : CommNetworkProfileT {
    
    private IOLinkCommNetworkProfileTTransportLayers transportLayersField;
    
    private string iolinkRevisionField;
    
    /// <remarks/>
    public IOLinkCommNetworkProfileTTransportLayers TransportLayers {
        get {
            return this.transportLayersField;
        }
        set {
            this.transportLayersField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string iolinkRevision {
        get {
            return this.iolinkRevisionField;
        }
        set {
            this.iolinkRevisionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class IOLinkCommNetworkProfileTTransportLayers {
    
    private IOLinkPhysicalLayerT physicalLayerField;
    
    /// <remarks/>
    public IOLinkPhysicalLayerT PhysicalLayer {
        get {
            return this.physicalLayerField;
        }
        set {
            this.physicalLayerField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class IOLinkPhysicalLayerT {
    
    private IOLinkPhysicalLayerTBitrate bitrateField;
    
    private uint minCycleTimeField;
    
    private bool sioSupportedField;
    
    private byte mSequenceCapabilityField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public IOLinkPhysicalLayerTBitrate bitrate {
        get {
            return this.bitrateField;
        }
        set {
            this.bitrateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public uint minCycleTime {
        get {
            return this.minCycleTimeField;
        }
        set {
            this.minCycleTimeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool sioSupported {
        get {
            return this.sioSupportedField;
        }
        set {
            this.sioSupportedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte mSequenceCapability {
        get {
            return this.mSequenceCapabilityField;
        }
        set {
            this.mSequenceCapabilityField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class IOLinkWirelessCommNetworkProfileT : CommNetworkProfileT {
    
    private IOLinkWirelessCommNetworkProfileTTransportLayers transportLayersField;
    
    private string iolinkWirelessRevisionField;
    
    /// <remarks/>
    public IOLinkWirelessCommNetworkProfileTTransportLayers TransportLayers {
        get {
            return this.transportLayersField;
        }
        set {
            this.transportLayersField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string iolinkWirelessRevision {
        get {
            return this.iolinkWirelessRevisionField;
        }
        set {
            this.iolinkWirelessRevisionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class IOLinkWirelessCommNetworkProfileTTransportLayers {
    
    private IOLinkWirelessPhysicalLayerT physicalLayerField;
    
    /// <remarks/>
    public IOLinkWirelessPhysicalLayerT PhysicalLayer {
        get {
            return this.physicalLayerField;
        }
        set {
            this.physicalLayerField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class IOLinkWirelessPhysicalLayerT {
    
    private uint wMinCycleTimeOutField;
    
    private uint wMinCycleTimeInField;
    
    private string maxTxPowerField;
    
    private string defaultSlotTypeField;
    
    private bool isLowPowerDeviceField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public uint WMinCycleTimeOut {
        get {
            return this.wMinCycleTimeOutField;
        }
        set {
            this.wMinCycleTimeOutField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public uint WMinCycleTimeIn {
        get {
            return this.wMinCycleTimeInField;
        }
        set {
            this.wMinCycleTimeInField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string maxTxPower {
        get {
            return this.maxTxPowerField;
        }
        set {
            this.maxTxPowerField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string defaultSlotType {
        get {
            return this.defaultSlotTypeField;
        }
        set {
            this.defaultSlotTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool isLowPowerDevice {
        get {
            return this.isLowPowerDeviceField;
        }
        set {
            this.isLowPowerDeviceField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleDatatypeT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(StringT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(OctetStringT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(UIntegerT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IntegerT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(BooleanT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(Float32T))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeSpanT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(RecordT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ArrayT))]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public abstract partial class DatatypeT {
    
    private string idField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public abstract partial class SimpleDatatypeT : DatatypeT {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class StringT : SimpleDatatypeT {
    
    private byte fixedLengthField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte fixedLength {
        get {
            return this.fixedLengthField;
        }
        set {
            this.fixedLengthField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class OctetStringT : SimpleDatatypeT {
    
    private byte fixedLengthField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte fixedLength {
        get {
            return this.fixedLengthField;
        }
        set {
            this.fixedLengthField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class UIntegerT : SimpleDatatypeT {
    
    private byte bitLengthField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte bitLength {
        get {
            return this.bitLengthField;
        }
        set {
            this.bitLengthField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class IntegerT : SimpleDatatypeT {
    
    private byte bitLengthField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte bitLength {
        get {
            return this.bitLengthField;
        }
        set {
            this.bitLengthField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class BooleanT : SimpleDatatypeT {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class Float32T : SimpleDatatypeT {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class TimeT : SimpleDatatypeT {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class TimeSpanT : SimpleDatatypeT {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class RecordT : DatatypeT {
    
    private RecordItemT[] recordItemField;
    
    private ushort bitLengthField;
    
    private bool subindexAccessSupportedField;
    
    public RecordT() {
        this.subindexAccessSupportedField = true;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("RecordItem")]
    public RecordItemT[] RecordItem {
        get {
            return this.recordItemField;
        }
        set {
            this.recordItemField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort bitLength {
        get {
            return this.bitLengthField;
        }
        set {
            this.bitLengthField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool subindexAccessSupported {
        get {
            return this.subindexAccessSupportedField;
        }
        set {
            this.subindexAccessSupportedField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class ArrayT : DatatypeT {
    
    private object itemField;
    
    private byte countField;
    
    private bool subindexAccessSupportedField;
    
    public ArrayT() {
        this.subindexAccessSupportedField = true;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("DatatypeRef", typeof(DatatypeRefT))]
    [System.Xml.Serialization.XmlElementAttribute("SimpleDatatype", typeof(SimpleDatatypeT))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte count {
        get {
            return this.countField;
        }
        set {
            this.countField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool subindexAccessSupported {
        get {
            return this.subindexAccessSupportedField;
        }
        set {
            this.subindexAccessSupportedField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class DatatypeRefT {
    
    private string datatypeIdField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string datatypeId {
        get {
            return this.datatypeIdField;
        }
        set {
            this.datatypeIdField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class RecordItemT {
    
    private object itemField;
    
    private TextRefT nameField;
    
    private byte subindexField;
    
    private ushort bitOffsetField;
    
    private AccessRightsT accessRightRestrictionField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("DatatypeRef", typeof(DatatypeRefT))]
    [System.Xml.Serialization.XmlElementAttribute("SimpleDatatype", typeof(SimpleDatatypeT))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    /// <remarks/>
    public TextRefT Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte subindex {
        get {
            return this.subindexField;
        }
        set {
            this.subindexField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort bitOffset {
        get {
            return this.bitOffsetField;
        }
        set {
            this.bitOffsetField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public AccessRightsT accessRightRestriction {
        get {
            return this.accessRightRestrictionField;
        }
        set {
            this.accessRightRestrictionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class RecordItemInfoT {
    
    private byte subindexField;
    
    private string defaultValueField;
    
    private bool excludedFromDataStorageField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte subindex {
        get {
            return this.subindexField;
        }
        set {
            this.subindexField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string defaultValue {
        get {
            return this.defaultValueField;
        }
        set {
            this.defaultValueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool excludedFromDataStorage {
        get {
            return this.excludedFromDataStorageField;
        }
        set {
            this.excludedFromDataStorageField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class StdVariableRefT {
    
    private string idField;
    
    private string defaultValueField;
    
    private byte fixedLengthRestrictionField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string defaultValue {
        get {
            return this.defaultValueField;
        }
        set {
            this.defaultValueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte fixedLengthRestriction {
        get {
            return this.fixedLengthRestrictionField;
        }
        set {
            this.fixedLengthRestrictionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class VariableCollectionTVariable {
    
    private object itemField;
    
    private RecordItemInfoT[] recordItemInfoField;
    
    private TextRefT nameField;
    
    private string idField;
    
    private ushort indexField;
    
    private AccessRightsT accessRightsField;
    
    private string defaultValueField;
    
    private bool excludedFromDataStorageField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Datatype", typeof(DatatypeT))]
    [System.Xml.Serialization.XmlElementAttribute("DatatypeRef", typeof(DatatypeRefT))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("RecordItemInfo")]
    public RecordItemInfoT[] RecordItemInfo {
        get {
            return this.recordItemInfoField;
        }
        set {
            this.recordItemInfoField = value;
        }
    }
    
    /// <remarks/>
    public TextRefT Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort index {
        get {
            return this.indexField;
        }
        set {
            this.indexField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public AccessRightsT accessRights {
        get {
            return this.accessRightsField;
        }
        set {
            this.accessRightsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string defaultValue {
        get {
            return this.defaultValueField;
        }
        set {
            this.defaultValueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool excludedFromDataStorage {
        get {
            return this.excludedFromDataStorageField;
        }
        set {
            this.excludedFromDataStorageField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class ProcessDataT {
    
    private ProcessDataItemT processDataInField;
    
    private ProcessDataItemT processDataOutField;
    
    /// <remarks/>
    public ProcessDataItemT ProcessDataIn {
        get {
            return this.processDataInField;
        }
        set {
            this.processDataInField = value;
        }
    }
    
    /// <remarks/>
    public ProcessDataItemT ProcessDataOut {
        get {
            return this.processDataOutField;
        }
        set {
            this.processDataOutField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class ProcessDataItemT {
    
    private object itemField;
    
    private ushort bitLengthField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Datatype", typeof(DatatypeT))]
    [System.Xml.Serialization.XmlElementAttribute("DatatypeRef", typeof(DatatypeRefT))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort bitLength {
        get {
            return this.bitLengthField;
        }
        set {
            this.bitLengthField = value;
        }
    }
}
