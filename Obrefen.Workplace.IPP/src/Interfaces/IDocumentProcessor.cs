/*
 * Declares one method that takes parsed data and a folder path.
 */
namespace Obrefen.Workplace.IPP.Interfaces
{
    public interface IDocumentProcessor
    {
        void JobParser(string parsedData, string folderPath);
    }
}
