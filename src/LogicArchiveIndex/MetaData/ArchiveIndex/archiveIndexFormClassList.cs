using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sa.dk/xmlns/diark/1.0")]
public class archiveIndexFormClassList : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string[] formClassField;
    
    private string[] formClassTextField;
    
    [System.Xml.Serialization.XmlElementAttribute("formClass")]
    public string[] formClass {
        get {
            return this.formClassField;
        }
        set {
            this.formClassField = value;
            this.RaisePropertyChanged("formClass");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("formClassText")]
    public string[] formClassText {
        get {
            return this.formClassTextField;
        }
        set {
            this.formClassTextField = value;
            this.RaisePropertyChanged("formClassText");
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
