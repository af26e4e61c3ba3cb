using System.Xml.Serialization;


namespace ZuneTools
{
    /// <summary>
    /// The directions in which a setting can be adjusted
    /// </summary>
    public enum SettingAdjustmentDirection
    {
        /// <summary>
        /// The two directions in which a setting value can be stepped.
        /// </summary>
        Increment,
        Decrement
    }

    /// <summary>
    /// The categories that setting items are segmented into
    /// </summary>
    public enum SettingCategory
    {
        Background,
    }

    /// <summary>
    /// Settings that can be modified
    /// </summary>
    public enum SettingItem
    {
        Background,
        /// <summary>
        /// Last marks the end, after the real settings, so it can be used as a count or a bound.
        /// </summary>
        Last
    }
}
