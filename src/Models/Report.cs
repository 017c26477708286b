/*
 * Entity for one form in an organization's Report_Collection, keyed by Id.
 */
namespace Models
{
    public class Report
    {
        public int Id { get; set; }
        public string FormNum { get; set; }
    }
}
