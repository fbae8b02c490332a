using System;

namespace MovieMaker.UICommon.EnumType
{
    /// <summary>
    /// These strings are region keys; views register under the same text, so changing a value
    /// breaks navigation to that region.
    /// </summary>
    public class RegionNames
    {
        /// <summary>
        /// 资源区域
        /// </summary>
        public const string MaterialRegion = "MaterialRegion";
        /// <summary>
        /// 主内容区域
        /// </summary>
        public const string MainRegion = "MainRegion";
        /// <summary>
        /// 播放器区域
        /// </summary>
        public const string PlayerRegion = "PlayerRegion";
        /// <summary>
        /// 编辑器区域
        /// </summary>
        public const string EditRegion = "EditRegion";
        /// <summary>
        /// 属性编辑器区域
        /// </summary>
        public const string PropertyEditRegion = "PropertyEditRegion";
        /// <summary>
        /// 时间轴区域
        /// </summary>
        public const string TimeLineRegion = "TimeLineRegion";
        /// <summary>
        /// 文本编辑区域
        /// </summary>
        [Obsolete("现已将文本编辑重构，请使用EditRegion")]
        public const string TextEditRegion = "TextEditRegion";
        /// <summary>
        /// 预览区域
        /// </summary>
        public const string PreviewRegion = "PreviewRegion";
        /// <summary>
        /// Placeholder value that does not name a region.
        /// </summary>
        public const string None = "None";

        /// <summary>
        /// Menu region.
        /// </summary>
        public const string MenuRegion = "MenuRegion";
        /// <summary>
        /// Region named as it stands.
        /// </summary>
        public const string RegistRegion = "RegistRegion";
    }
}
