using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class DeviceFunctionT {
    
    private FeaturesT featuresField;
    
    private DatatypeCollectionT datatypeCollectionField;
    
    private VariableCollectionT variableCollectionField;
    
    private ProcessDataCollectionT processDataCollectionField;
    
    private ErrorTypeCollectionT errorTypeCollectionField;
    
    private EventCollectionT eventCollectionField;
    
    private UserInterfaceT userInterfaceField;
    
    /// <remarks/>
    public FeaturesT Features {
        get {
            return this.featuresField;
        }
        set {
            this.featuresField = value;
        }
    }
    
    /// <remarks/>
    public DatatypeCollectionT DatatypeCollection {
        get {
            return this.datatypeCollectionField;
        }
        set {
            this.datatypeCollectionField = value;
        }
    }
    
    /// <remarks/>
    public VariableCollectionT VariableCollection {
        get {
            return this.variableCollectionField;
        }
        set {
            this.variableCollectionField = value;
        }
    }
    
    /// <remarks/>
    public ProcessDataCollectionT ProcessDataCollection {
        get {
            return this.processDataCollectionField;
        }
        set {
            this.processDataCollectionField = value;
        }
    }
    
    /// <remarks/>
    public ErrorTypeCollectionT ErrorTypeCollection {
        get {
            return this.errorTypeCollectionField;
        }
        set {
            this.errorTypeCollectionField = value;
        }
    }
    
    /// <remarks/>
    public EventCollectionT EventCollection {
        get {
            return this.eventCollectionField;
        }
        set {
            this.eventCollectionField = value;
        }
    }
    
    /// <remarks/>
    public UserInterfaceT UserInterface {
        get {
            return this.userInterfaceField;
        }
        set {
            this.userInterfaceField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class DeviceIdentityT {
    
    private TextRefT vendorTextField;
    
    private TextRefT vendorUrlField;
    
    private DeviceIdentityTVendorLogo vendorLogoField;
    
    private TextRefT deviceNameField;
    
    private TextRefT deviceFamilyField;
    
    private DeviceVariantCollectionT deviceVariantCollectionField;
    
    private ushort vendorIdField;
    
    private string vendorNameField;
    
    private uint deviceIdField;
    
    private uint[] additionalDeviceIdsField;
    
    /// <remarks/>
    public TextRefT VendorText {
        get {
            return this.vendorTextField;
        }
        set {
            this.vendorTextField = value;
        }
    }
    
    /// <remarks/>
    public TextRefT VendorUrl {
        get {
            return this.vendorUrlField;
        }
        set {
            this.vendorUrlField = value;
        }
    }
    
    /// <remarks/>
    public DeviceIdentityTVendorLogo VendorLogo {
        get {
            return this.vendorLogoField;
        }
        set {
            this.vendorLogoField = value;
        }
    }
    
    /// <remarks/>
    public TextRefT DeviceName {
        get {
            return this.deviceNameField;
        }
        set {
            this.deviceNameField = value;
        }
    }
    
    /// <remarks/>
    public TextRefT DeviceFamily {
        get {
            return this.deviceFamilyField;
        }
        set {
            this.deviceFamilyField = value;
        }
    }
    
    /// <remarks/>
    public DeviceVariantCollectionT DeviceVariantCollection {
        get {
            return this.deviceVariantCollectionField;
        }
        set {
            this.deviceVariantCollectionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort vendorId {
        get {
            return this.vendorIdField;
        }
        set {
            this.vendorIdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string vendorName {
        get {
            return this.vendorNameField;
        }
        set {
            this.vendorNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public uint deviceId {
        get {
            return this.deviceIdField;
        }
        set {
            this.deviceIdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public uint[] additionalDeviceIds {
        get {
            return this.additionalDeviceIdsField;
        }
        set {
            this.additionalDeviceIdsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class DeviceIdentityTVendorLogo {
    
    private string nameField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class ProfileBodyT {
    
    private DeviceIdentityT deviceIdentityField;
    
    private DeviceFunctionT deviceFunctionField;
    
    /// <remarks/>
    public DeviceIdentityT DeviceIdentity {
        get {
            return this.deviceIdentityField;
        }
        set {
            this.deviceIdentityField = value;
        }
    }
    
    /// <remarks/>
    public DeviceFunctionT DeviceFunction {
        get {
            return this.deviceFunctionField;
        }
        set {
            this.deviceFunctionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class ProfileHeaderT {
    
    private ProfileHeaderTProfileIdentification profileIdentificationField;
    
    private ProfileHeaderTProfileRevision profileRevisionField;
    
    private ProfileHeaderTProfileName profileNameField;
    
    private ProfileHeaderTProfileSource profileSourceField;
    
    private ProfileHeaderTProfileClassID profileClassIDField;
    
    private ProfileHeaderTISO15745Reference iSO15745ReferenceField;
    
    /// <remarks/>
    public ProfileHeaderTProfileIdentification ProfileIdentification {
        get {
            return this.profileIdentificationField;
        }
        set {
            this.profileIdentificationField = value;
        }
    }
    
    /// <remarks/>
    public ProfileHeaderTProfileRevision ProfileRevision {
        get {
            return this.profileRevisionField;
        }
        set {
            this.profileRevisionField = value;
        }
    }
    
    /// <remarks/>
    public ProfileHeaderTProfileName ProfileName {
        get {
            return this.profileNameField;
        }
        set {
            this.profileNameField = value;
        }
    }
    
    /// <remarks/>
    public ProfileHeaderTProfileSource ProfileSource {
        get {
            return this.profileSourceField;
        }
        set {
            this.profileSourceField = value;
        }
    }
    
    /// <remarks/>
    public ProfileHeaderTProfileClassID ProfileClassID {
        get {
            return this.profileClassIDField;
        }
        set {
            this.profileClassIDField = value;
        }
    }
    
    /// <remarks/>
    public ProfileHeaderTISO15745Reference ISO15745Reference {
        get {
            return this.iSO15745ReferenceField;
        }
        set {
            this.iSO15745ReferenceField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class ProfileHeaderTISO15745Reference {
    
    private string iSO15745PartField;
    
    private string iSO15745EditionField;
    
    private string profileTechnologyField;

    public ProfileHeaderTISO15745Reference()
    {
        iSO15745PartField = "1";
        iSO15745EditionField = "1";
        profileTechnologyField = "IODD";
    }
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
    public string ISO15745Part {
        get {
            return this.iSO15745PartField;
        }
        set {
            this.iSO15745PartField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
    public string ISO15745Edition {
        get {
            return this.iSO15745EditionField;
        }
        set {
            this.iSO15745EditionField = value;
        }
    }
    
    /// <remarks/>
    public string ProfileTechnology {
        get {
            return this.profileTechnologyField;
        }
        set {
            this.profileTechnologyField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class StampT {
    
    private StampTChecker checkerField;
    
    private uint crcField;
    
    /// <remarks/>
    public StampTChecker Checker {
        get {
            return this.checkerField;
        }
        set {
            this.checkerField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public uint crc {
        get {
            return this.crcField;
        }
        set {
            this.crcField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2010/10")]
public partial class StampTChecker {
    
    private string nameField;
    
    private string versionField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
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
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2010/10")]
[System.Xml.Serialization.XmlRootAttribute("IODevice", Namespace="http://www.io-link.com/IODD/2010/10", IsNullable=false)]
public partial class IODevice {
    
    private DocumentInfoT documentInfoField;
    
    private ProfileHeaderT profileHeaderField;
    
    private ProfileBodyT profileBodyField;
    
    private CommNetworkProfileT commNetworkProfileField;
    
    private ExternalTextCollectionT externalTextCollectionField;
    
    private StampT stampField;
    
    /// <remarks/>
    public DocumentInfoT DocumentInfo {
        get {
            return this.documentInfoField;
        }
        set {
            this.documentInfoField = value;
        }
    }
    
    /// <remarks/>
    public ProfileHeaderT ProfileHeader {
        get {
            return this.profileHeaderField;
        }
        set {
            this.profileHeaderField = value;
        }
    }
    
    /// <remarks/>
    public ProfileBodyT ProfileBody {
        get {
            return this.profileBodyField;
        }
        set {
            this.profileBodyField = value;
        }
    }
    
    /// <remarks/>
    public CommNetworkProfileT CommNetworkProfile {
        get {
            return this.commNetworkProfileField;
        }
        set {
            this.commNetworkProfileField = value;
        }
    }
    
    /// <remarks/>
    public ExternalTextCollectionT ExternalTextCollection {
        get {
            return this.externalTextCollectionField;
        }
        set {
            this.externalTextCollectionField = value;
        }
    }
    
    /// <remarks/>
    public StampT Stamp {
        get {
            return this.stampField;
        }
        set {
            this.stampField = value;
        }
    }
}
