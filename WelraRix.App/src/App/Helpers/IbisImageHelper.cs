/*
 * Loads and saves named images through the application's request channel and shows them in a
 * DevExpress PictureEdit. Images travel as base64: saving encodes the editor's image as JPEG, and
 * loading decodes the returned string into bytes for EditValue. CurrentID and CurrentName record
 * the outcome of the last call, with -1 meaning no image.
 */
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.DTO.Application;
using WelraRix.DTO.System;
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Image = System.Drawing.Image;

namespace WelraRix.App.Helpers
{

    public class IbisImageHelper
    {
        public int CurrentID { get; private set; }
        public string CurrentName { get; private set; }

        public bool LoadImageFromServer(string imageName, PictureEdit pictureEdit)
        {
            // An empty name clears the editor and the state without calling the server.
            if (imageName._NullOrEmpty())
            {
                CurrentName = "";
                CurrentID = -1;
                pictureEdit.EditValue = null;
                return false;
            }
            var imageDTO = (ImageDTO)App.Communication.PopulateBaseDTO(new ImageDTO());
            imageDTO.ImageName = imageName;
            imageDTO = (ImageDTO)App.Communication.DoAppRequest(imageDTO, AppRoutes.NxSystem_GetImage).ResponseDTO;
            // if there is an error maybe the Image doesn't exist with name (EXPECTED BEHAVIOUR)
            // Clear Current ImageID
            if (imageDTO.ImageAsBase64.Empty())
            {
                CurrentName = "";
                CurrentID = -1;
                pictureEdit.EditValue = null;
                return false;
            }
            // Decoding errors from SetImage are not caught here and reach the caller.
            SetImage(imageDTO.ImageAsBase64, pictureEdit);
            CurrentID = imageDTO.ImageID;
            CurrentName = imageDTO.ImageName;
            return true;
        }

        public bool SaveImageToServer(string imageName, PictureEdit pictureEdit, int maxFileSizeKB = 200000)
        {
            bool saved = false;
            // Reset first, so every path that fails leaves CurrentID at -1.
            CurrentID = -1;
            try
            {
                var imageDTO = (ImageDTO)App.Communication.PopulateBaseDTO(new ImageDTO());
                imageDTO.ImageName = imageName;
                imageDTO.ImageAsBase64 = GetImageAsBase64(pictureEdit);
                // The limit is compared with the length of the base64 string in characters.
                if (imageDTO.ImageAsBase64.Length > maxFileSizeKB)
                {
                    NxDialogExtra.Critical(null, $"The image is too large to be saved ({imageDTO.ImageAsBase64.Length} KB). Max file size = {maxFileSizeKB} KB", "Image Too Large");
                    return saved;
                }
                var responseDTO = (ImageDTO)App.Communication.DoAppRequest(imageDTO, AppRoutes.NxSystem_SetImage).ResponseDTO;
                if (responseDTO.HasErrors)
                {
                    NxDialogExtra.Critical(null, $"An error occurred trying to save the image: {responseDTO.Error}", "Unexpected error");
                }
                else
                {
                    // Only CurrentID is updated on success; CurrentName keeps its previous value.
                    CurrentID = responseDTO.ImageID;
                    saved = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions end up here, including a null editor image failing inside
                // GetImageAsBase64. A dialog is shown and the method returns false.
                NxDialogExtra.Critical(null, $"An unexpected error occurred trying to save the image: {ex.GetBaseException().Message}", "Unexpected error");
            }
            return saved;
        }

        private string GetImageAsBase64(PictureEdit pictureEdit)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Image image = pictureEdit.Image;
                // The image is always re-encoded as JPEG, whatever its original format.
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] imageBytes = ms.ToArray();
                return Convert.ToBase64String(imageBytes);
            }
        }

        public void SetImage(string base64String, PictureEdit pictureEdit)
        {
            // The decoded bytes are assigned directly for the editor to build the picture from.
            // Invalid base64 throws FormatException.
            pictureEdit.EditValue = Convert.FromBase64String(base64String);
        }
    }
}
