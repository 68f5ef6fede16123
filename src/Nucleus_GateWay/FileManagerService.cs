using System.ComponentModel;
using System.Net;

// The file manager web service (FileManager.asmx) as the designer code of the checklist filter
// places it: a component with its address and credentials. No operation of it is called.
namespace Nucleus_GateWay.Nucleus_FileManager
{
    public class FileManager : Component
    {
        public string Url { get; set; }
        public ICredentials Credentials { get; set; }
        public bool UseDefaultCredentials { get; set; }
    }
}
