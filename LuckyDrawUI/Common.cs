using System;

namespace LuckyDrawUI
{
    /// <summary>
    /// 当顶栏滚动位置发送变化时会触发PostionChanged事件
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">EventArgs</param>
    public delegate void PostionChangedEventHandler(object sender, EventArgs e);
}
