using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System;
namespace CaldaNex.Process.DDFF {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Usage : EntityBase<Usage> {
        
        private Counter[] counterCollectionField;
        
        private AreaCoverage[] areaCoverageCollectionField;
        
        private TotalUsage[] totalUsageCollectionField;
        
        private Part[] partCollectionField;
        
        private HFSI[] hFSICollectionField;
        
        private MarkerSupply[] markerSupplyCollectionField;
        
        private CRUUsage[] cRUUsageCollectionField;
        
        private FinisherSupply[] finisherSupplyCollectionField;
        
        private OutputBinLevel[] outputBinLevelCollectionField;
        
        private PaperTrayLevel[] paperTrayLevelCollectionField;
        
        private MediaTypeHistogram[] mediaTypeHistogramCollectionField;
        
        private MediaSizeHistogram[] mediaSizeHistogramCollectionField;
        
        private MediaSourceHistogram[] mediaSourceHistogramCollectionField;
        
        private MediaWeightHistogram[] mediaWeightHistogramCollectionField;
        
        private TrayInsertHistogram[] trayInsertHistogramCollectionField;
        
        private PowerOnHistogram[] powerOnHistogramCollectionField;
        
        private Productivity[] productivityCollectionField;
        
        private PrintHead[] printHeadCollectionField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Counter", IsNullable=false)]
        public Counter[] CounterCollection {
            get {
                return this.counterCollectionField;
            }
            set {
                this.counterCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AreaCoverage", IsNullable=false)]
        public AreaCoverage[] AreaCoverageCollection {
            get {
                return this.areaCoverageCollectionField;
            }
            set {
                this.areaCoverageCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TotalUsage", IsNullable=false)]
        public TotalUsage[] TotalUsageCollection {
            get {
                return this.totalUsageCollectionField;
            }
            set {
                this.totalUsageCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Part", IsNullable=false)]
        public Part[] PartCollection {
            get {
                return this.partCollectionField;
            }
            set {
                this.partCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("HFSI", IsNullable=false)]
        public HFSI[] HFSICollection {
            get {
                return this.hFSICollectionField;
            }
            set {
                this.hFSICollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MarkerSupply", IsNullable=false)]
        public MarkerSupply[] MarkerSupplyCollection {
            get {
                return this.markerSupplyCollectionField;
            }
            set {
                this.markerSupplyCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CRUUsage", IsNullable=false)]
        public CRUUsage[] CRUUsageCollection {
            get {
                return this.cRUUsageCollectionField;
            }
            set {
                this.cRUUsageCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FinisherSupply", IsNullable=false)]
        public FinisherSupply[] FinisherSupplyCollection {
            get {
                return this.finisherSupplyCollectionField;
            }
            set {
                this.finisherSupplyCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OutputBinLevel", IsNullable=false)]
        public OutputBinLevel[] OutputBinLevelCollection {
            get {
                return this.outputBinLevelCollectionField;
            }
            set {
                this.outputBinLevelCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PaperTrayLevel", IsNullable=false)]
        public PaperTrayLevel[] PaperTrayLevelCollection {
            get {
                return this.paperTrayLevelCollectionField;
            }
            set {
                this.paperTrayLevelCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MediaTypeHistogram", IsNullable=false)]
        public MediaTypeHistogram[] MediaTypeHistogramCollection {
            get {
                return this.mediaTypeHistogramCollectionField;
            }
            set {
                this.mediaTypeHistogramCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MediaSizeHistogram", IsNullable=false)]
        public MediaSizeHistogram[] MediaSizeHistogramCollection {
            get {
                return this.mediaSizeHistogramCollectionField;
            }
            set {
                this.mediaSizeHistogramCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MediaSourceHistogram", IsNullable=false)]
        public MediaSourceHistogram[] MediaSourceHistogramCollection {
            get {
                return this.mediaSourceHistogramCollectionField;
            }
            set {
                this.mediaSourceHistogramCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MediaWeightHistogram", IsNullable=false)]
        public MediaWeightHistogram[] MediaWeightHistogramCollection {
            get {
                return this.mediaWeightHistogramCollectionField;
            }
            set {
                this.mediaWeightHistogramCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TrayInsertHistogram", IsNullable=false)]
        public TrayInsertHistogram[] TrayInsertHistogramCollection {
            get {
                return this.trayInsertHistogramCollectionField;
            }
            set {
                this.trayInsertHistogramCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PowerOnHistogram", IsNullable=false)]
        public PowerOnHistogram[] PowerOnHistogramCollection {
            get {
                return this.powerOnHistogramCollectionField;
            }
            set {
                this.powerOnHistogramCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Productivity", IsNullable=false)]
        public Productivity[] ProductivityCollection {
            get {
                return this.productivityCollectionField;
            }
            set {
                this.productivityCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=17)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PrintHead", IsNullable=false)]
        public PrintHead[] PrintHeadCollection {
            get {
                return this.printHeadCollectionField;
            }
            set {
                this.printHeadCollectionField = value;
            }
        }
    }
}
