// Stand-in for the client's server (NxServer): the image library (collection images, each an
// ImageBO.ImageData: Fk_ImageLibrary, Name, Format, Data_Base64, ...). Answers api/app/Image and
// the ImageDTO routes (ImageID, ImageName, ImageAsBase64). Images the web pages need are listed in
// the collection requiredImages (ImageBO.ImageRequired rows), their Size read from the library.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class ImageRoutes : IRouteFile
    {
        public void Register(RouteTable routes)
        {
            // The client's ImageAPI.Get gives null for a name not in the library.
            routes.Map("GET", "api/app/Image", r => r.Store["images"].Find("Name", r.Q("name") ?? ""));
            routes.Map("PUT", "api/app/Image", r => Save(r, r.BodyObject));
            routes.Map("GET", "api/app/Image/FileList", r => r.Store["images"]
                .Where(p => (Json.Str(p, "Name") ?? "").StartsWith(r.Q("prefix") ?? "", StringComparison.OrdinalIgnoreCase))
                .Select(p => { p["Data_Base64"] = null; return p; }).ToList());
            routes.Map("GET", "api/app/Image/Required/Web", r => r.Store["requiredImages"].All().Select(p =>
            {
                var image = r.Store["images"].Find("Name", Json.Str(p, "Name") ?? "");
                Json.Set(p, "Size", image == null ? 0 : Json.Long(image, "FileSize"));
                Json.Set(p, "EditDateTime", image == null ? null : Json.Get(image, "EditDateTime"));
                return p;
            }).ToList());

            routes.Rpc(GetImage, "FetchNamedImage", "GetImageByName", "Image_GetByName", "NxSystem_GetImage");
            routes.Rpc(SetImage, "InsertOrUpdateImage", "NxSystem_SetImage");
            routes.Rpc(r =>
            {
                var dto = r.BodyObject;
                Json.Set(dto, "Images", new JArray(r.Store["images"].All().Select(p => new JObject
                {
                    ["ID"] = Json.Long(p, "Fk_ImageLibrary"),
                    ["Name"] = Json.Str(p, "Name"),
                    ["Size"] = Json.Long(p, "FileSize"),
                })));
                return dto;
            }, "NxSystem_ImageList");
        }

        /// <summary>
        /// Keeps the image under its id, or under its name when it has no id; sizes and edit time
        /// are set here.
        /// </summary>
        private static JObject Save(Request r, JObject image)
        {
            var name = Json.Str(image, "Name");
            if (string.IsNullOrEmpty(name)) throw new ApiError(400, "The image has no name.");
            byte[] data;
            try
            {
                data = Convert.FromBase64String(Json.Str(image, "Data_Base64") ?? "");
            }
            catch (FormatException)
            {
                throw new ApiError(400, "The image data is not Base64.");
            }
            var images = r.Store["images"];
            lock (images)
            {
                if (Json.Long(image, "Fk_ImageLibrary") == 0)
                {
                    Json.Set(image, "Fk_ImageLibrary", Json.Long(images.Find("Name", name), "Fk_ImageLibrary"));
                }
                Json.Set(image, "FileSize", data.Length);
                Json.Set(image, "DataSize", data.Length);
                Json.Set(image, "Size", data.Length);
                Json.Set(image, "EditDateTime", DateTime.Now);
                return images.Save(image, "Fk_ImageLibrary");
            }
        }

        private static object GetImage(Request r)
        {
            var dto = r.BodyObject;
            long id = Json.Long(dto, "ImageID");
            var image = id != 0 ? r.Store["images"].Find("Fk_ImageLibrary", id) : r.Store["images"].Find("Name", Json.Str(dto, "ImageName") ?? "");
            if (image != null)
            {
                Json.Set(dto, "ImageID", Json.Long(image, "Fk_ImageLibrary"));
                Json.Set(dto, "ImageName", Json.Str(image, "Name"));
                Json.Set(dto, "ImageAsBase64", Json.Str(image, "Data_Base64"));
            }
            return dto;
        }

        private static object SetImage(Request r)
        {
            var dto = r.BodyObject;
            var name = Json.Str(dto, "ImageName") ?? "";
            var image = new JObject
            {
                ["Fk_ImageLibrary"] = Json.Long(dto, "ImageID"),
                ["Name"] = name,
                ["Format"] = name.Contains(".") ? name.Substring(name.LastIndexOf('.') + 1) : "",
                ["Data_Base64"] = Json.Str(dto, "ImageAsBase64"),
            };
            Json.Set(dto, "ImageID", Json.Long(Save(r, image), "Fk_ImageLibrary"));
            return dto;
        }
    }
}
