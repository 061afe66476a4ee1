using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sa.dk/xmlns/diark/1.0")]
public class archiveIndexForm : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string formVersionField;
    
    private archiveIndexFormClassList classListField;
    
    public string formVersion {
        get {
            return this.formVersionField;
        }
        set {
            this.formVersionField = value;
            this.RaisePropertyChanged("formVersion");
        }
    }
    
    public archiveIndexFormClassList classList {
        get {
            return this.classListField;
        }
        set {
            this.classListField = value;
            this.RaisePropertyChanged("classList");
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
