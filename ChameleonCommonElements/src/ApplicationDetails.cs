/*
 * Application-wide settings object carrying one string, the home page identifier.
 */
namespace Chameleon.Common.Elements
{
    public class ApplicationDetails
    {
       public string HomePageId { get; set; }
    }
}
