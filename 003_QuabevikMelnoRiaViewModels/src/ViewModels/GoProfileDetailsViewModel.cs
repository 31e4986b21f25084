/*
 * Customises how the profile details screen handles titles. The picker is filled from Titles after
 * they are reordered so that the four common keys come first. A description picked in the picker
 * is then mapped back to its title key by a case-insensitive match.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Prism.Navigation;
using MelnoRia.Services.DllCode.MobileServices.Models;

using System.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoProfileDetailsViewModel : ProfileDetailsViewModel
    {


        #region Titles

        protected override void loadTitlePickerItems(ICustomPicker titlePicker)
        {
            // filterTitle runs first and replaces Titles, so both the picker order and the later
            // lookup in setMemberTitle use the reordered list.
            filterTitle();
            foreach (var title in Titles)
            {
                titlePicker.Items.Add(title.Description);
            }
        }

        /// <summary>
        /// Moves MR, MRS, MS and DR to the front in that order and keeps every other title after
        /// them in its original order. If one of the four keys is absent, it is skipped.
        /// </summary>
        public void filterTitle()
        {
            List<Title> items = new List<Title>();
            // Only the first title for each key is moved to the front. Later titles with that key
            // are also excluded by the loop below, so duplicates of these four keys drop out of
            // Titles.
            items.Add(Titles.Where((Title u) => u.TitleKey == "MR").FirstOrDefault());
            items.Add(Titles.Where((Title u) => u.TitleKey == "MRS").FirstOrDefault());
            items.Add(Titles.Where((Title u) => u.TitleKey == "MS").FirstOrDefault());
            items.Add(Titles.Where((Title u) => u.TitleKey == "DR").FirstOrDefault());
            foreach (var title in Titles)
            {
                if (title.TitleKey != "MR" && title.TitleKey != "MRS" && title.TitleKey != "MS" && title.TitleKey != "DR")
                {
                    items.Add(title);
                }
            }
            // FirstOrDefault adds a null for any missing key. For example, a list with no DR
            // leaves a null fourth slot, which is dropped here before Titles is replaced.
            items.RemoveAll((Title t) => t == null);
            Titles = items;
        }

        /// <summary>
        /// Descriptions are compared case-insensitively, so "mrs" and "Mrs" select the same entry,
        /// and the key of the first match is returned.
        /// </summary>
        protected override string setMemberTitle(string description)
        {
            return (from title in Titles
                    where title.Description.Equals(description, StringComparison.OrdinalIgnoreCase)
                    select title).FirstOrDefault().TitleKey;
        }
        #endregion
    }
}
