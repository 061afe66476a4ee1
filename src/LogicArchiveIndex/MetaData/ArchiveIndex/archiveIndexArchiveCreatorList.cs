using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sa.dk/xmlns/diark/1.0")]
public class archiveIndexArchiveCreatorList : object, System.ComponentModel.INotifyPropertyChanged {
    private string[] creatorNameField;
    
    private string[] creationPeriodStartField;
    
    private string[] creationPeriodEndField;
    
    [System.Xml.Serialization.XmlElementAttribute("creatorName")]
    public string[] creatorName {
        get {
            return this.creatorNameField;
        }
        set {
            this.creatorNameField = value;
            this.RaisePropertyChanged("creatorName");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("creationPeriodStart")]
    public string[] creationPeriodStart {
        get {
            return this.creationPeriodStartField;
        }
        set {
            this.creationPeriodStartField = value;
            this.RaisePropertyChanged("creationPeriodStart");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("creationPeriodEnd")]
    public string[] creationPeriodEnd {
        get {
            return this.creationPeriodEndField;
        }
        set {
            this.creationPeriodEndField = value;
            this.RaisePropertyChanged("creationPeriodEnd");
        }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
    protected void RaisePropertyChanged(string propertyName)
    {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null)) {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
