/*
 * Declares an empty public class with no fields, methods or state.
 */
namespace CCMUI.TicketDetailDatasetTableAdapters {
    
    
    public class TicketDetailDataset {
    }
}
