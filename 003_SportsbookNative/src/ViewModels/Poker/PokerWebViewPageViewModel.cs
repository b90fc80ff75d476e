/*
 * Hosts a poker table in a web view, with the same bindable Url and script-injection command as
 * the general web view. Title and URL come from the shared page parameter read in the constructor.
 * Leaving goes through CloseCommand, which asks for confirmation before navigating back.
 */
using Sportsbook.Native.Pages;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.Helpers;

namespace Sportsbook.Native.ViewModels.Poker
{
    public class PokerWebViewPageViewModel : BaseViewModel
    {
        private string _url;
        private Command _evaluateJavaScriptCommand;

        /// <summary>
        /// If the parameter is null or not a BasePageParamObject, Title and Url stay unset; IsBusy
        /// is not touched here.
        /// </summary>
        public PokerWebViewPageViewModel()
        {
            var baseRENVAVEXParam = SystemResources.Resources.PageParam as BasePageParamObject;
            if (baseRENVAVEXParam != null)
            {
                Title = baseRENVAVEXParam.Title;
                Url = baseRENVAVEXParam.Url;
            }

        }

        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                OnPropertyChanged(nameof(Url));
            }
        }

        public Command EvaluateJavaScriptCommand
        {
            get => _evaluateJavaScriptCommand;
            set
            {
                _evaluateJavaScriptCommand = value;
                OnPropertyChanged(nameof(EvaluateJavaScriptCommand));
            }
        }

        /// <summary>
        /// These three commands take their parameter and do nothing, so navigation events and page
        /// messages have no effect on this page.
        /// </summary>
        public Command WebViewNavigatedCommand => new(async (param) =>
        {
        });

        public Command NavigatingCommand => new(async (param) =>
        {
        });

        public Command ActionFromWebCommand => new((object data) =>
        {
        });

        public Command CloseCommand
        {
            get
            {
                return new Command(async (param) =>
                {
                    try
                    {

                        AlertParam alertParam = new AlertParam()
                        {
                            Title = "LeaveTheTable",
                            Message = "AreYouSureYouWantToLeaveTheTable",
                            Buttons = ButtonsEnum.YesNo,
                            YesTextKey = "Leave",
                            NoTextKey = "No",
                        };
                        // Goes back only on a Yes answer; No keeps the player at the table and
                        // nothing else happens.
                        if (await AlertHelper.DisplayAlert(alertParam))
                        {
                            await SystemResources.GoBack();
                        }
                    }
                    catch (Exception ex) { SystemResources.LogError(ex); }
                });
            }
        }
    }
}
