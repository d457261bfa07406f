[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum AccessRightsT
{
  ro,
  rw,
  wo,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum CharacterEncodingT
{
  [System.Xml.Serialization.XmlEnum("UTF-8")]
  UTF8,
  [System.Xml.Serialization.XmlEnum("US-ASCII")]
  USASCII,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum EventDescTType
{
  Notification,
  Warning,
  Error,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum IOLinkCommNetworkProfileTCompatibleWith
{
  [System.Xml.Serialization.XmlEnum("V1.0")]
  V10,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum IOLinkPhysicalLayerTBitrate
{
  COM1,
  COM2,
  COM3,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(Namespace = "http://www.io-link.com/IODD/2010/10", IncludeInSchema = false)]
public enum ItemsChoiceType
{
  Text,
  TextRedefine,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum ProfileHeaderTProfileClassID
{
  Device,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum ProfileHeaderTProfileIdentification
{
  [System.Xml.Serialization.XmlEnum("IO Device Profile")]
  IODeviceProfile,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum ProfileHeaderTProfileName
{
  [System.Xml.Serialization.XmlEnum("Device Profile for IO Devices")]
  DeviceProfileforIODevices,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum ProfileHeaderTProfileRevision
{
  [System.Xml.Serialization.XmlEnum("1.1")]
  Item11,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum ProfileHeaderTProfileSource
{
  [System.Xml.Serialization.XmlEnum("IO-Link Consortium")]
  IOLinkConsortium,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum WireColorT
{
  BK,
  BN,
  RD,
  OG,
  YE,
  GN,
  BU,
  VT,
  GY,
  WH,
  PK,
  GD,
  TQ,
  SR,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
[System.Xml.Serialization.XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum WireFunctionT
{
  NC,
  [System.Xml.Serialization.XmlEnum("L+")]
  L,
  [System.Xml.Serialization.XmlEnum("L-")]
  L1,
  P24,
  N24,
  Other,
  [System.Xml.Serialization.XmlEnum("C/Q")]
  CQ,
}
