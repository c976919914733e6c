using System.Threading.Tasks;
using static Pribedor.ViewModels.ViewModelLocator;

namespace Pribedor.ViewModels
{

    public interface INavigationService
    {
        void GoBack();
        /// <summary>
        /// Page跳转，页面选择，跳转到实现
        /// </summary>
        /// <param name="pageKey"></param>
        void NavigateTo(AppPages pageKey);
        /// <summary>
        /// Page跳转，页面选择，跳转到实现
        /// </summary>
        /// <param name="pageKey"></param>
        void NavigateTo(AppPages pageKey, object parameter);

        /// <summary>
        /// 封装DisplayAlert
        /// </summary>
        /// <param name="alert"></param>
        /// <param name="message"></param>
        /// <param name="cancel"></param>
        /// <returns></returns>
        Task Alert(string alert, string message, string cancel);
        /// <summary>
        /// 封装DisplayAlert
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="message"></param>
        /// <param name="accept"></param>
        /// <param name="cancel"></param>
        /// <returns></returns>
        Task<bool> Accept(string caption, string message, string accept, string cancel);
        /// <summary>
        /// 关闭Drawer menu
        /// </summary>
        void CloseDrawer();
        /// <summary>
        /// 打开Drawer menu
        /// </summary>
        void ShowDrawer();
        /// <summary>
        /// 切换Drawer menu
        /// </summary>
        void ToggleDrawer();

        /// <summary>
        /// 封装DisplayActionSheet
        /// </summary>
        /// <param name="title"></param>
        /// <param name="cancel"></param>
        /// <param name="destruction"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] values);

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="message"></param>
        void SendMessageToView(string message);
    }
}
