namespace Screenshots.Data
{
    /// <summary>
    /// 屏幕截图事件类型
    /// </summary>
    public enum ScreenshotEventType
    {
        /// <summary>
        /// 墨迹形状
        /// </summary>
        InkCanvas = 0,
        /// <summary>
        /// 复制到剪贴板
        /// </summary>
        CopyToClipboard = 1,
        /// <summary>
        /// 图钉到屏幕
        /// </summary>
        PinToScreen = 2,
        /// <summary>
        /// 保存到文件夹
        /// </summary>
        SaveToFolder = 3,
        /// <summary>
        /// 关闭窗口
        /// </summary>
        Closed = 4
    }

    /// <summary>
    /// 窗口贴图右键事件
    /// </summary>
    public enum PinWindowContextMenuType
    {
        /// <summary>
        /// 无事件
        /// </summary>
        None = 0,
        /// <summary>
        /// 复制到剪贴板
        /// </summary>
        CopyToClipboard = 1,
        /// <summary>
        /// 保存到文件夹
        /// </summary>
        SaveToFolder = 2,
        /// <summary>
        /// 关闭窗口
        /// </summary>
        Closed = 3,
    }
    /// <summary>
    /// 非客户区的放置位置
    /// </summary>
    public enum PlacementType
    {
        /// <summary>
        /// Listed without explicit values, so each member's number is its position (LeftTop = 0
        /// through BottomRight = 11); inserting or reordering members shifts every later value.
        /// </summary>
        LeftTop,
        Left,
        LeftBottom,
        TopLeft,
        Top,
        TopRight,
        RightTop,
        Right,
        RightBottom,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    /// <summary>
    /// 鼠标钩子消息类型
    /// </summary>
    public enum MouseHookMessageType
    {
        /// <summary>
        /// These numbers are the Windows mouse message codes (WM_MOUSEMOVE = 0x200 and onward), so
        /// a hook's message parameter can be cast straight to this type.
        /// </summary>
        MouseMove = 0x200,
        LeftButtonDown = 0x201,
        LeftButtonUp = 0x202,
        LeftButtonDoubleDown = 0x203,
        RightButtonDown = 0x204,
        RightButtonUp = 0x205,
        MouseWheel = 0x20A
    }
}
