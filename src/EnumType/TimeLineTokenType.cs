/*
 * Names the timeline tokens as uint values numbered from 0 in declaration order, from SelectedItem
 * as 0 to MainTrackItemSelectChange as 34.
 */
namespace MovieMaker.UICommon.EnumType
{
    /// <summary>
    /// The values are implicit, so inserting or reordering members renumbers every member after the
    /// change wherever the number is stored or compared.
    /// </summary>
    public enum TimeLineTokenType : uint
    {
        SelectedItem,
        PropertyEdit,
        DeleteItem,
        Undo,
        Redo,
        Split,
        AutoSize,
        RefreshTransitionParam,
        RefreshVideoParam,
        RefreshMedioVideoParam,
        RefreshMediaRotateParam,
        RefreshMediaBasicParam,
        RefreshMedisSpeedParam,
        CloseEdit,
        FullSplit,
        QucikSplit_Token,
        QucikTrim_Token,
        TimeLineElement_Token,
        ShowDialog_Token,
        WatiDialog_Token,
        RenameHtml_Token,
        RenameHtmlAfter_Token,
        UpdateHtml_Token,
        RefrshTextPanelVisual_Token,
        SpeedTool_Token,
        SpeedEffect_Token,
        ReverseEffect_Token,
        RefreshTextEdit,
        MediaDurationTrimed,
        CropClip_Token,
        StoryTimeSelectedItem,
        ProfessionalTrackPropertyEdit,
        SetTimeLineFocus,
        TrackItemDoubleClick,
        MainTrackItemSelectChange,
    }
}
