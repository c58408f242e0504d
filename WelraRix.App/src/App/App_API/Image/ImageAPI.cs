/*
 * Wraps the server's image endpoints: three GET calls fetch one image by name, the file list and
 * the web-required image list, and one PUT stores an image and returns the server's copy. Every
 * call goes through the shared App_Session.HttpClientDbApi client and reads its JSON body into
 * ImageBO types.
 */
namespace WelraRix.App.App_API.Image
{
    using WelraRix.App.Session;
    using static WelraRix.Server.Database.BusinessObjects.ImageBO;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;

    public class ImageAPI : _Api_BASE
    {
        #region Get

        public async Task<ImageData> Get(string name)
        {
            var requestUri = $"app/Image?name={name}";
            // The second argument, 60, fills the same slot that Get_AccountsInfo fills from its
            // cacheDurationSecs parameter; the body is read without a CheckHttpResponse call.
            var response = await App_Session.HttpClientDbApi.GetAsync(requestUri, 60);
            var image = await response.Content.ReadAsAsync<ImageData>();
            return image;
        }


        public async Task<List<ImageData>> Get_FileList()
        {
            var requestUri = $"app/Image/FileList";
            var response = await App_Session.HttpClientDbApi.GetAsync(requestUri, 60);
            var fileList = await response.Content.ReadAsAsync<List<ImageData>>();
            return fileList;
        }

        public async Task<List<ImageRequired>> Get_RequiredWeb()
        {
            var requestUri = $"app/Image/Required/Web";
            var response = await App_Session.HttpClientDbApi.GetAsync(requestUri, 60);
            var imageRequired = await response.Content.ReadAsAsync<List<ImageRequired>>();
            return imageRequired;
        }

        #endregion

        #region Put

        public async Task<ImageData> Put(ImageData data)
        {
            var requestUri = $"app/Image";
            // ResetCache2 runs before the request is sent, so it happens even if the PUT then
            // fails.
            App_Session.HttpClientDbApi.ResetCache2();
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(requestUri, data);
            await CheckHttpResponse(response);
            var image = await response.Content.ReadAsAsync<ImageData>();
            return image;
        }
        #endregion
    }
}
