using System;
using System.Collections;
using CREOACCOUNTINGSERVICELib;

namespace PELTEZO.CREOUTIL
{
    /// <summary>
    /// Plain holder for one accounting record. It computes nothing except the DateTime views and
    /// the derived completion time.
    /// </summary>
    public class clsCREOAcctLog
    {
        /// <summary>
        /// These three are private and reachable only through their properties. The other fields
        /// are public, so callers can write them directly and skip the properties.
        /// </summary>
        private string jobID;
        private string frontEndJobID;
        private string jobName;

        public string senderName;
        /// <summary>
        /// This field is separate from recipientName. The constructor fills each from its own
        /// parameter, and each has its own property, so one can change without the other.
        /// </summary>
        public string receipientName;
        public string computerName;
        public string logicalPrinter;
        public string status;
        /// <summary>
        /// Holds the raw OA date double. The JobSubmissionTime property converts it to and from
        /// DateTime.
        /// </summary>
        public double jobSubmissionTime;        
        public int numberOfColorPages;        
        public string accountName;
        public double actualStartTime;
        public short bleedEdgePrint;
        public short coating;
        public short collation;
        public string destinationInfo;
        public string groupJobId;
        public int inserts;
        public short isAntiAliasPresent;
        public short isFAFPresent;
        public string jobComments;
        public int jobPriority;
        public double jobSize;
        public short leadEdgeCondition;
        public string mediaType;
        public int numberOfBlankPages;
        public int numberOfBWPages;
        public int numberOfCopies;
        public int numberOfCopiesPrinted;
        public int numberOfJobSampling;
        public int numberOfPhysicalPagesPrinted;        
        public int numberOfSeparations;        
        public int numberOfTotalPages;        
        public int numberOfTotalPagesPrinted;
        public short pageExceptions;
        public string paperSize;
        public string paperWeight;
        public int plex;        
        public int purgedNumberOfBWPages;
        public int purgedNumberOfColorPages;
        /// <summary>
        /// Independent of receipientName. The two are never copied into each other.
        /// </summary>
        public string recipientName;
        public int rushMode;
        public int sampleNumberOfBWPages;
        public int sampleNumberOfColorPages;
        public int sampleNumberOfCopiesPrinted;
        public int stitcher;
        public string stockId;
        /// <summary>
        /// The completion-time getter adds this to jobSubmissionTime, so it is treated as days in
        /// that calculation.
        /// </summary>
        public double totalJobTime;
        public double totalPreFlightTime;
        public double totalPrintTime;
        public double totalProcessTime;        
        public int varnish;

        /// <summary>
        /// Leaves every string null, every number zero, and both OA date fields at 30 Dec 1899.
        /// Callers must fill the fields before relying on them.
        /// </summary>
        public clsCREOAcctLog()
        {
        }

        /// <summary>
        /// Each argument is assigned to the field of matching name, with no checks. Nulls, negative
        /// counts and out-of-range times are stored exactly as given and only fail later, for
        /// example when a time is read as a DateTime.
        /// </summary>
        public clsCREOAcctLog(string JobID,
                            string FrontEndJobID,
                            string JobName,
                            string SenderName,
                            string ReceipientName,
                            string ComputerName,
                            string LogicalPrinter,
                            string Status,
                            double JobsubmissionTime,        
                            int NumberOfColorPages,        
                            string AccountName,
                            double ActualStartTime,
                            short BleedEdgePrint,
                            short Coating,
                            short Collation,
                            string DestinationInfo,
                            string GroupJobId,
                            int Inserts,
                            short IsAntiAliasPresent,
                            short IsFAFPresent,
                            string JobComments,
                            int JobPriority,
                            double JobSize,
                            short LeadEdgeCondition,
                            string MediaType,
                            int NumberOfBlankPages,
                            int NumberOfBWPages,
                            int NumberOfCopies,
                            int NumberOfCopiesPrinted,
                            int NumberOfJobSampling,
                            int NumberOfPhysicalPagesPrinted,        
                            int NumberOfSeparations,        
                            int NumberOfTotalPages,        
                            int NumberOfTotalPagesPrinted,
                            short PageExceptions,
                            string PaperSize,
                            string PaperWeight,
                            int Plex,        
                            int PurgedNumberOfBWPages,
                            int PurgedNumberOfColorPages,
                            string RecipientName,
                            int RushMode,
                            int SampleNumberOfBWPages,
                            int SampleNumberOfColorPages,
                            int SampleNumberOfCopiesPrinted,
                            int Stitcher,
                            string StockId,
                            double TotalJobTime,
                            double TotalPreFlightTime,
                            double TotalPrintTime,
                            double TotalProcessTime,        
                            int Varnish)

        {
        // Writes the private backing fields directly rather than going through the properties.
        jobID = JobID;
	frontEndJobID = FrontEndJobID;
        jobName = JobName;
	
	    senderName = SenderName;
	    receipientName = ReceipientName;
	    computerName  = ComputerName;
	    logicalPrinter = LogicalPrinter;
	    status = Status;
	    jobSubmissionTime = JobsubmissionTime;
	    numberOfColorPages = NumberOfColorPages;
	    accountName = AccountName; 
	    actualStartTime = ActualStartTime;
	    bleedEdgePrint = BleedEdgePrint;
	    coating = Coating;
	    collation = Collation;
	    destinationInfo = DestinationInfo;
	    groupJobId = GroupJobId;
	    inserts =	 Inserts;
    	    isAntiAliasPresent = IsAntiAliasPresent;
	    isFAFPresent = IsFAFPresent;
	    jobComments  =  JobComments;
	    jobPriority = JobPriority;
	    jobSize = JobSize;
	    leadEdgeCondition = LeadEdgeCondition; 
	    mediaType = MediaType;
	    numberOfBlankPages  =  NumberOfBlankPages ;
	    numberOfBWPages = NumberOfBWPages ;
	    numberOfCopies  = NumberOfCopies ;
    	    numberOfCopiesPrinted = NumberOfCopiesPrinted ;
	    numberOfJobSampling = NumberOfJobSampling;
	    numberOfPhysicalPagesPrinted = NumberOfPhysicalPagesPrinted;	    
            numberOfSeparations = NumberOfSeparations;
    	    numberOfTotalPages = NumberOfTotalPages;
	    numberOfTotalPagesPrinted = NumberOfTotalPagesPrinted;
	    pageExceptions = PageExceptions;
	    paperSize = PaperSize  ;
	    paperWeight = PaperWeight  ;
	    plex = Plex;	   
	    
	    purgedNumberOfBWPages = PurgedNumberOfBWPages;
	    purgedNumberOfColorPages = PurgedNumberOfColorPages;
	    recipientName = RecipientName;
    	    rushMode = RushMode;
	    sampleNumberOfBWPages =  SampleNumberOfBWPages;
	    sampleNumberOfColorPages = SampleNumberOfColorPages;
	    sampleNumberOfCopiesPrinted = SampleNumberOfCopiesPrinted;
	    stitcher = Stitcher;
	    stockId = StockId;
	    totalJobTime = TotalJobTime;
	    totalPreFlightTime = TotalPreFlightTime;
	    totalPrintTime = TotalPrintTime;
	    totalProcessTime = TotalProcessTime;	    
        varnish = Varnish;        
	}

        public string JobID
        {
            set { jobID = value; }
            get { return jobID; }
        }

        public string FrontEndJobID
        {
            set { frontEndJobID = value; }
            get { return frontEndJobID; }
        }

        public string JobName
        {
            set { jobName = value; }
            get { return jobName; }
        }

        public string SenderName
        {
            set { senderName = value; }
            get { return senderName; }
        }

        public string ReceipientName
        {
            set { receipientName = value; }
            get { return receipientName; }
        }


        public string ComputerName
        {
            set { computerName = value; }
            get { return computerName; }
        }

        public string LogicalPrinter
        {
            set { logicalPrinter = value; }
            get { return logicalPrinter; }
        }


        public string Status
        {
            set { status = value; }
            get { return status; }
        }


        /// <summary>
        /// Stored as an OLE Automation date: whole days since 30 Dec 1899 plus the fraction of a
        /// day, so 45000.5 means noon on day 45000. The getter's FromOADate throws
        /// ArgumentException if the stored double is outside the range DateTime can represent.
        /// </summary>
        public System.DateTime JobSubmissionTime
        {
            // ToOADate keeps the double in the same day-based form the constructor receives, so a
            // value passed in as JobsubmissionTime and one set here are read back the same way.
            set { jobSubmissionTime = value.ToOADate(); }
            get {  return System.DateTime.FromOADate(jobSubmissionTime); }
        }

        /// <summary>
        /// This value is computed and never stored. The setter discards its value, so assigning it
        /// has no effect.
        /// </summary>
        public System.DateTime _JobCompletionTime
        {
            set { }
            // totalJobTime is added to the OA date as a number of days. For example, 45000.25 +
            // 0.5 reads back as 18:00 on day 45000. If totalJobTime is held in any other unit, the
            // result is not a completion time. The sum must stay within DateTime's range or
            // FromOADate throws.
            get { return System.DateTime.FromOADate(jobSubmissionTime + totalJobTime); }
        }
 
        public int NumberOfColorPages
        {
            set { numberOfColorPages = value; }
            get { return numberOfColorPages; }
        }
     
        public string AccountName
        {
            set { accountName = value; }
            get { return accountName; }
        }

        /// <summary>
        /// Uses the same OA date storage as JobSubmissionTime. A zero value, which is what the
        /// parameterless constructor leaves, reads back as midnight on 30 Dec 1899, not as "unset".
        /// </summary>
        public System.DateTime ActualStartTime
        {
            set { actualStartTime = value.ToOADate(); }
            get { return System.DateTime.FromOADate(actualStartTime); }
        }

        public short BleedEdgePrint
        {
            set { bleedEdgePrint = value; }
            get { return bleedEdgePrint; }
        }
          
        public short Coating
        {
            set { coating = value;}
            get { return coating; }
        }
    
        public short Collation
        {
	        set { collation = value; }
	        get { return collation; }
        }

        public string DestinationInfo
        { 
	        set { destinationInfo = value; }
	        get { return destinationInfo; }
        }

        public string GroupJobId
        { 
            set { groupJobId = value; }	
            get { return groupJobId; }
        }
   
        public int Inserts
        { 
 	        set { inserts = value; }	
	        get { return inserts; }
        }

        public short IsAntiAliasPresent
        {
	        set { isAntiAliasPresent = value; }	
            get { return isAntiAliasPresent; }
        }

        public short IsFAFPresent
        { 
            set { isFAFPresent = value; }	
            get { return isFAFPresent; }
        }

        public string JobComments
        {
	        set { jobComments = value; }	
            get { return jobComments; }
        }

        public int JobPriority
        {
	        set { jobPriority = value; }	
            get {return jobPriority; }
        }

        public double JobSize
        {
	        set { jobSize = value; }	
            get { return jobSize; }
        }

        public short LeadEdgeCondition
        {
	        set { leadEdgeCondition = value; }	
            get { return leadEdgeCondition; }
        }

        public string MediaType
        {
	        set { mediaType = value; }	
            get { return mediaType; }
        }

        public int NumberOfBlankPages
        {
	        set { numberOfBlankPages = value; }	
            get { return numberOfBlankPages; }
        }

        public int NumberOfBWPages
        {
	        set { numberOfBWPages = value; }	
            get { return numberOfBWPages; }
        }

        public int NumberOfCopies
        {
	        set { numberOfCopies = value; }	
            get { return numberOfCopies; }
        }

        public int NumberOfCopiesPrinted
        {
	        set { numberOfCopiesPrinted = value; }	
            get { return numberOfCopiesPrinted; }
        }

        public int NumberOfJobSampling
        {
	        set { numberOfJobSampling = value; }
	        get { return numberOfJobSampling; }
        }

        public int NumberOfPhysicalPagesPrinted
        {
	        set { numberOfPhysicalPagesPrinted = value; }	
            get { return numberOfPhysicalPagesPrinted; }
        }

        public int NumberOfSeparations
        {
            set { numberOfSeparations = value; }	
            get { return numberOfSeparations; }
        }

        public int NumberOfTotalPages
        {
	        set { numberOfTotalPages = value; }	
            get {  return numberOfTotalPages; }
        }

        public int NumberOfTotalPagesPrinted
        {
	        set { numberOfTotalPagesPrinted = value; }
	        get { return numberOfTotalPagesPrinted; }
        }

        public short PageExceptions
        { 
	        set { pageExceptions = value; }	
            get { return pageExceptions; }
        }

        public string PaperSize
        { 
	        set { paperSize = value; }	
            get { return paperSize; }
        }

        public string PaperWeight
        { 
	        set { paperWeight = value; }
	        get { return paperWeight; }
        }

        public int Plex
        { 
	        set { plex = value; }	
            get { return plex; }
        }

        public int PurgedNumberOfBWPages
        { 
	        set { purgedNumberOfBWPages = value; }	
            get { return purgedNumberOfBWPages; }
        }

        public int PurgedNumberOfColorPages
        { 
	        set { purgedNumberOfColorPages = value; }
	        get { return purgedNumberOfColorPages; }
        }

        public string RecipientName
        { 
	        set { recipientName = value; }	
            get { return recipientName; }
        }
  
        public int RushMode
        {
	        set { rushMode = value; }	
            get { return rushMode; }
        }

        public int SampleNumberOfBWPages
        { 
	        set { sampleNumberOfBWPages = value; }	
            get { return sampleNumberOfBWPages; }
        }

        public int SampleNumberOfColorPages
        { 
	        set { sampleNumberOfColorPages = value; }	
            get { return sampleNumberOfColorPages; }
        }

        public int SampleNumberOfCopiesPrinted
        {
	        set { sampleNumberOfCopiesPrinted = value; }	
            get { return sampleNumberOfCopiesPrinted; }
        }

        public int Stitcher
        { 
	        set { stitcher = value; }	
            get { return stitcher; }
        }

        public string StockId
        { 
	        set { stockId = value; }
	        get { return stockId; }
        }

        public double  TotalJobTime
        { 
	        set { totalJobTime = value; }	
            get { return totalJobTime; }
        }

        public double  TotalPreFlightTime
        { 
	        set { totalPreFlightTime = value; }
	        get { return totalPreFlightTime; }
        }

        public double TotalPrintTime
        { 
	        set { totalPrintTime = value; }	
            get { return totalPrintTime; }
        }

        public double  TotalProcessTime
        {
	        set { totalProcessTime = value; }	
            get { return totalProcessTime; }
        }

        public int Varnish
        {
 	        set { varnish = value; }
            get { return varnish; }
        }
    }
  
    /// <summary>
    /// Creates the accounting reader COM object on a named host when constructed with a host name.
    /// The parameterless constructor creates nothing, so acType and ac stay null.
    /// </summary>
    public class CreoDevice
    {
        private Type acType;
        private object ac;

        public Response rs;
        public _Response CreoResponse;

        /// <summary>
        /// Untyped list, one per instance. Items come back as object and need a cast when read.
        /// </summary>
        private ArrayList lstCreoAccountingRecords = new ArrayList();
        string m_hostname = "";

        public CreoDevice()
        {
        }


        /// <summary>
        /// The response fields are set before the COM object is created. If creation throws, the
        /// constructor throws and no CreoDevice is returned.
        /// </summary>
        public CreoDevice(string in_hostname)
        {
            this.m_hostname = in_hostname;
            this.rs.m_ErrorCode = 99;
            this.rs.m_ErrorDescription = "NONE";
            
            // With throwOnError false, GetTypeFromProgID returns null instead of throwing when the
            // ProgID cannot be resolved on m_hostname. The following CreateInstance then throws
            // ArgumentNullException. A host name other than the local machine makes this a remote
            // activation, which needs that host reachable and the class registered there.
            acType = System.Type.GetTypeFromProgID("CreoAccountingService.CreoAccountingReader",this.m_hostname,false);                      
            // The instance is late-bound and held as object, so calls on it are resolved at run
            // time rather than checked at compile time.
            ac = System.Activator.CreateInstance(acType);
        }

        /// <summary>
        /// This struct is distinct from the Response type used by rs. Only CreoResponse is declared
        /// with it.
        /// </summary>
        public struct _Response
        {
            public int _ErrorCode;
            public string _ErrorDescription;
        }
    }
}
