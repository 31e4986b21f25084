/*
 * Declares four statuses for a member document: add, having records, edit and delete.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public enum MemberDocumentStatus
    {
        Add,
        HavingRecords,
        Edit,
        Delete,
    }
}
