using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sa.dk/xmlns/diark/1.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.sa.dk/xmlns/diark/1.0", IsNullable=false)]
public class archiveIndex : object, System.ComponentModel.INotifyPropertyChanged {
    private static readonly StatePrinting.Stateprinter printer = new StatePrinting.Stateprinter();
    
    private string archiveInformationPackageIDField;
    
    private string[] archiveInformationPackageIDPreviousField;
    
    private string archivePeriodStartField;
    
    private string archivePeriodEndField;
    
    private string documentPeriodStartField;
    
    private string documentPeriodEndField;
    
    private bool archiveInformationPacketTypeField;
    
    private archiveIndexArchiveCreatorList archiveCreatorListField;
    
    private bool archiveTypeField;
    
    private bool archiveTypeClosedFilesField;
    
    private string systemNameField;
    
    private string[] alternativeNameField;
    
    private string systemPurposeField;
    
    private string systemContentField;
    
    private bool regionNumField;
    
    private bool komNumField;
    
    private bool cprNumField;
    
    private bool cvrNumField;
    
    private bool matrikNumField;
    
    private bool bbrNumField;
    
    private bool whoSygKodField;
    
    private string[] sourceNameField;
    
    private string[] userNameField;
    
    private string[] predecessorNameField;
    
    private archiveIndexForm formField;
    
    private bool containsDigitalDocumentsField;
    
    private bool containsGeodataField;
    
    private bool containsResearchDataField;
    
    private bool researchSIPField;
    
    private bool documentsDisposalField;
    
    private bool searchRelatedOtherRecordsField;
    
    private string[] relatedRecordsNameField;
    
    private bool systemFileConceptField;
    
    private bool multipleDataCollectionField;
    
    private bool personalDataRestrictedInfoField;
    
    private bool otherAccessTypeRestrictionsField;
    
    private string archiveApprovalField;
    
    private string archiveRestrictionsField;
    
    [System.Xml.Serialization.XmlAttributeAttribute("schemaLocation", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
    public string xsiSchemaLocation = "http://www.sa.dk/xmlns/diark/1.0 ../Schemas/standard/archiveIndex.xsd";
    
    public string archiveInformationPackageID {
        get {
            return this.archiveInformationPackageIDField;
        }
        set {
            this.archiveInformationPackageIDField = value;
            this.RaisePropertyChanged("archiveInformationPackageID");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("archiveInformationPackageIDPrevious")]
    public string[] archiveInformationPackageIDPrevious {
        get {
            return this.archiveInformationPackageIDPreviousField;
        }
        set {
            this.archiveInformationPackageIDPreviousField = value;
            this.RaisePropertyChanged("archiveInformationPackageIDPrevious");
        }
    }
    
    public string archivePeriodStart {
        get {
            return this.archivePeriodStartField;
        }
        set {
            this.archivePeriodStartField = value;
            this.RaisePropertyChanged("archivePeriodStart");
        }
    }
    
    public string archivePeriodEnd {
        get {
            return this.archivePeriodEndField;
        }
        set {
            this.archivePeriodEndField = value;
            this.RaisePropertyChanged("archivePeriodEnd");
        }
    }
    
    public string documentPeriodStart {
        get {
            return this.documentPeriodStartField;
        }
        set {
            this.documentPeriodStartField = value;
            this.RaisePropertyChanged("documentPeriodStart");
        }
    }
    
    public string documentPeriodEnd {
        get {
            return this.documentPeriodEndField;
        }
        set {
            this.documentPeriodEndField = value;
            this.RaisePropertyChanged("documentPeriodEnd");
        }
    }
    
    public bool archiveInformationPacketType {
        get {
            return this.archiveInformationPacketTypeField;
        }
        set {
            this.archiveInformationPacketTypeField = value;
            this.RaisePropertyChanged("archiveInformationPacketType");
        }
    }
    
    public archiveIndexArchiveCreatorList archiveCreatorList {
        get {
            return this.archiveCreatorListField;
        }
        set {
            this.archiveCreatorListField = value;
            this.RaisePropertyChanged("archiveCreatorList");
        }
    }
    
    public bool archiveType {
        get {
            return this.archiveTypeField;
        }
        set {
            this.archiveTypeField = value;
            this.RaisePropertyChanged("archiveType");
        }
    }
    
    public bool archiveTypeClosedFiles {
        get {
            return this.archiveTypeClosedFilesField;
        }
        set {
            this.archiveTypeClosedFilesField = value;
            this.RaisePropertyChanged("archiveTypeClosedFiles");
        }
    }
    
    public string systemName {
        get {
            return this.systemNameField;
        }
        set {
            this.systemNameField = value;
            this.RaisePropertyChanged("systemName");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("alternativeName")]
    public string[] alternativeName {
        get {
            return this.alternativeNameField;
        }
        set {
            this.alternativeNameField = value;
            this.RaisePropertyChanged("alternativeName");
        }
    }
    
    public string systemPurpose {
        get {
            return this.systemPurposeField;
        }
        set {
            this.systemPurposeField = value;
            this.RaisePropertyChanged("systemPurpose");
        }
    }
    
    public string systemContent {
        get {
            return this.systemContentField;
        }
        set {
            this.systemContentField = value;
            this.RaisePropertyChanged("systemContent");
        }
    }
    
    public bool regionNum {
        get {
            return this.regionNumField;
        }
        set {
            this.regionNumField = value;
            this.RaisePropertyChanged("regionNum");
        }
    }
    
    public bool komNum {
        get {
            return this.komNumField;
        }
        set {
            this.komNumField = value;
            this.RaisePropertyChanged("komNum");
        }
    }
    
    public bool cprNum {
        get {
            return this.cprNumField;
        }
        set {
            this.cprNumField = value;
            this.RaisePropertyChanged("cprNum");
        }
    }
    
    public bool cvrNum {
        get {
            return this.cvrNumField;
        }
        set {
            this.cvrNumField = value;
            this.RaisePropertyChanged("cvrNum");
        }
    }
    
    public bool matrikNum {
        get {
            return this.matrikNumField;
        }
        set {
            this.matrikNumField = value;
            this.RaisePropertyChanged("matrikNum");
        }
    }
    
    public bool bbrNum {
        get {
            return this.bbrNumField;
        }
        set {
            this.bbrNumField = value;
            this.RaisePropertyChanged("bbrNum");
        }
    }
    
    public bool whoSygKod {
        get {
            return this.whoSygKodField;
        }
        set {
            this.whoSygKodField = value;
            this.RaisePropertyChanged("whoSygKod");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("sourceName")]
    public string[] sourceName {
        get {
            return this.sourceNameField;
        }
        set {
            this.sourceNameField = value;
            this.RaisePropertyChanged("sourceName");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("userName")]
    public string[] userName {
        get {
            return this.userNameField;
        }
        set {
            this.userNameField = value;
            this.RaisePropertyChanged("userName");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("predecessorName")]
    public string[] predecessorName {
        get {
            return this.predecessorNameField;
        }
        set {
            this.predecessorNameField = value;
            this.RaisePropertyChanged("predecessorName");
        }
    }
    
    public archiveIndexForm form {
        get {
            return this.formField;
        }
        set {
            this.formField = value;
            this.RaisePropertyChanged("form");
        }
    }
    
    public bool containsDigitalDocuments {
        get {
            return this.containsDigitalDocumentsField;
        }
        set {
            this.containsDigitalDocumentsField = value;
            this.RaisePropertyChanged("containsDigitalDocuments");
        }
    }
    
    public bool containsGeodata {
        get {
            return this.containsGeodataField;
        }
        set {
            this.containsGeodataField = value;
            this.RaisePropertyChanged("containsGeodata");
        }
    }
    
    public bool containsResearchData {
        get {
            return this.containsResearchDataField;
        }
        set {
            this.containsResearchDataField = value;
            this.RaisePropertyChanged("containsResearchData");
        }
    }
    
    public bool researchSIP {
        get {
            return this.researchSIPField;
        }
        set {
            this.researchSIPField = value;
            this.RaisePropertyChanged("researchSIP");
        }
    }
    
    public bool documentsDisposal {
        get {
            return this.documentsDisposalField;
        }
        set {
            this.documentsDisposalField = value;
            this.RaisePropertyChanged("documentsDisposal");
        }
    }
    
    public bool searchRelatedOtherRecords {
        get {
            return this.searchRelatedOtherRecordsField;
        }
        set {
            this.searchRelatedOtherRecordsField = value;
            this.RaisePropertyChanged("searchRelatedOtherRecords");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("relatedRecordsName")]
    public string[] relatedRecordsName {
        get {
            return this.relatedRecordsNameField;
        }
        set {
            this.relatedRecordsNameField = value;
            this.RaisePropertyChanged("relatedRecordsName");
        }
    }
    
    public bool systemFileConcept {
        get {
            return this.systemFileConceptField;
        }
        set {
            this.systemFileConceptField = value;
            this.RaisePropertyChanged("systemFileConcept");
        }
    }
    
    public bool multipleDataCollection {
        get {
            return this.multipleDataCollectionField;
        }
        set {
            this.multipleDataCollectionField = value;
            this.RaisePropertyChanged("multipleDataCollection");
        }
    }
    
    public bool personalDataRestrictedInfo {
        get {
            return this.personalDataRestrictedInfoField;
        }
        set {
            this.personalDataRestrictedInfoField = value;
            this.RaisePropertyChanged("personalDataRestrictedInfo");
        }
    }
    
    public bool otherAccessTypeRestrictions {
        get {
            return this.otherAccessTypeRestrictionsField;
        }
        set {
            this.otherAccessTypeRestrictionsField = value;
            this.RaisePropertyChanged("otherAccessTypeRestrictions");
        }
    }
    
    public string archiveApproval {
        get {
            return this.archiveApprovalField;
        }
        set {
            this.archiveApprovalField = value;
            this.RaisePropertyChanged("archiveApproval");
        }
    }
    
    public string archiveRestrictions {
        get {
            return this.archiveRestrictionsField;
        }
        set {
            this.archiveRestrictionsField = value;
            this.RaisePropertyChanged("archiveRestrictions");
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
    public override string ToString() {
        return printer.PrintObject(this);
    }
}
