// Stand-in for the Creo accounting service's COM type library (CREOACCOUNTINGSERVICELib): the
// Response record its reader fills with an error code and description.
namespace CREOACCOUNTINGSERVICELib
{
    public struct Response
    {
        public int m_ErrorCode;
        public string m_ErrorDescription;
    }
}
