// Stand-in for the Acr.UserDialogs package, which no registry here serves: the loading indicator and the confirm box
// the app opens, kept where the host program shows them; a confirm is answered by the host's Answer, else with OK.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        Task<bool> ConfirmAsync(ConfirmConfig config);
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
    }

    public enum MaskType
    {
        None,
        Clear
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "Ok";
        public string CancelText { get; set; } = "Cancel";
    }

    public class UserDialogs : IUserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new UserDialogs();

        /// <summary>Raised whenever the loading text or the open confirms change.</summary>
        public static event Action Changed;

        /// <summary>The host's answer to a confirm (true = OK). Without one, every confirm is answered OK.</summary>
        public static Func<ConfirmConfig, Task<bool>> Answer { get; set; }

        /// <summary>The loading text on screen, or null when no loading indicator shows.</summary>
        public static string Loading { get; private set; }

        static readonly List<ConfirmConfig> open = new List<ConfirmConfig>();

        /// <summary>The confirms waiting for an answer, oldest first.</summary>
        public static IReadOnlyList<ConfirmConfig> Open
        {
            get { lock (open) return open.ToArray(); }
        }

        public async Task<bool> ConfirmAsync(ConfirmConfig config)
        {
            lock (open) open.Add(config);
            Changed?.Invoke();
            try
            {
                var answer = Answer;
                return answer == null || await answer(config);
            }
            finally
            {
                lock (open) open.Remove(config);
                Changed?.Invoke();
            }
        }

        public void ShowLoading(string title = null, MaskType? maskType = null)
        {
            Loading = title ?? "";
            Changed?.Invoke();
        }

        public void HideLoading()
        {
            Loading = null;
            Changed?.Invoke();
        }
    }
}
