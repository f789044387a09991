/*
 * Lists five post kinds: user info, model class, models, add favorite, delete favorite.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace ModelsLib.SyvitroClass
{
    public enum PostType
    {
        UserInfo,
        ModelClass,
        Models,
        AddFavorite,
        DeleteFavorite
    }
}
