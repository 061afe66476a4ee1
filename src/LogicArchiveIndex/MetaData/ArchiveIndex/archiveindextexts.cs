/*
 * XmlSerializer classes for the texts file. A root element archiveindextexts, with no namespace,
 * holds repeated block elements. Each block is keyed by an id attribute and gives a controlName
 * plus versions, whose normal and bilag9 children each carry text and hover strings.
 */
using System.Xml.Serialization;

// The texts file (arkivindexTexts.xml, LocalArchiveTexts.xml): the labels and help texts of the form's fields.
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class archiveindextexts {
    
    /// <summary>
    /// With XmlElement the block items sit directly under the root, not inside a wrapper element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("block")]
    public block[] block { get; set; }
}

[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class block {
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string id { get; set; }
    
    public string controlName { get; set; }
    
    public blockVersions versions { get; set; }
}

[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class blockVersions {
    
    /// <summary>
    /// An absent normal or bilag9 element leaves its property null.
    /// </summary>
    public blockVersionsText normal { get; set; }
    
    public blockVersionsText bilag9 { get; set; }
}

[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class blockVersionsText {
    
    public string text { get; set; }
    
    public string hover { get; set; }
}
