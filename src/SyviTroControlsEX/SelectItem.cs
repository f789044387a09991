
namespace ModelsLib.SyviTroControlsEX
{
    /// <summary>
    /// Says whether a list shows models from the local catalogue or from the official online
    /// source.
    /// </summary>
    public enum ModelListType
    {
        /// <summary>
        /// 本地模型
        /// </summary>
        LocalModel,

        /// <summary>
        /// 官方模型
        /// </summary>
        OnlineModel
    }

    /// <summary>
    /// 选中的项
    /// </summary>
    public static class SelectItem
    {
        /// <summary>
        /// 选中的按钮
        /// </summary>
        public static MCSubItem SelectedMCSubItem;
    }


}
