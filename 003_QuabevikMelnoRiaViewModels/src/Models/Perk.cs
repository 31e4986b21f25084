/*
 * Plain mutable holder for a perk's name, description and product class name.
 */
namespace Quabevik.MelnoRia.ViewModels.Models
{
    public class Perk
    {
        public string ProductClassName { get; set; }

        public string PerkName { get; set; }

        public string PerkDescription { get; set; }
    }
}
