/*
 * Entity listed as an organization that owns its Report rows; its collection starts empty.
 */
using Models.Interfaces;

namespace Models.Collections
{
    public class Reports : IKey
    {
        public int Id { get; set; }
        public ObservableCollectionWithItemPropertyChanged<Report> Report_Collection { get; set; } = new();
    }
}
