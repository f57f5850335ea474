using System;

namespace TALDAVEL.Framework.Utils.Enum
{
    #region 数据输出枚举
    /// <summary>
    /// 数据输出类型
    /// </summary>
    public enum enumDataOutputType
    {
        /// <summary>
        /// 矢量数据任意范围输出
        /// </summary>
        ArbitraryExtent_VectorOutput = 1, // 1..n
        /// <summary>
        /// 矢量数据按图幅输出
        /// </summary>
        Sheet_VectorOutput = 2,
        /// <summary>
        ///  框选范围矢量输出
        /// </summary>
        SelectionExtent_VectorOutput = 3,
        /// <summary>
        /// 选择要素矢量输出
        /// </summary>
        SelectionElement_VectorOutput = 4,
        /// <summary>
        /// 栅格数据任意范围输出
        /// </summary>
        ArbitraryExtent_RasterOutput = 5,
        /// <summary>
        /// 栅格数据按任意图幅输出
        /// </summary>
        Sheet_RasterOutput = 6,
        /// <summary>
        /// 框选范围栅格输出
        /// </summary>
        SelectionExtent_RasterOutput = 7,
        /// <summary>
        /// DEM数据按图幅输出
        /// </summary>
        Sheet_DEMOutput = 8,
        /// <summary>
        /// DOM数据按图幅输出
        /// </summary>
        Sheet_DOMOutput = 9
    }

    /// <summary>
    /// 数据输出方式 目标数据几何中心是否跨图幅
    /// </summary>
    public enum enumDataOutputMethod
    {
        /// <summary>
        /// 跨图幅分幅输出
        /// </summary>
        CrossZone_SeparateExport = 1,
        /// <summary>
        /// 跨图幅连接输出
        /// </summary>
        CrossZone_JoinExport = 2,
        /// <summary>
        /// 跨图幅镶嵌输出
        /// </summary>
        Mosaic_Export = 3,
        /// <summary>
        /// 任意范围或单幅输出
        /// </summary>
        SingleSheet_Export = 4,
    }

    /// <summary>
    /// 目标数据图层的输出格式
    /// </summary>
    public enum enumDataOutputFormat
    {
        /// <summary>
        /// shape file矢量格式
        /// </summary>
        ShapeFile = 1,
        /// <summary>
        /// FileGeoDatabase矢量格式
        /// </summary>
        FGDB = 2,
        /// <summary>
        /// Access矢量格式
        /// </summary>
        Access = 3,
        /// <summary>
        /// coverage 矢量栅格格式
        /// </summary>
        Coverage = 4,
        /// <summary>
        /// 栅格格式
        /// </summary>
        Geotiff = 5,
        /// <summary>
        /// IMAGE栅格格式
        /// </summary>
        Image = 6,
        /// <summary>
        /// JPG栅格格式
        /// </summary>
        Jpg = 7,
        /// <summary>
        /// Bil图片格式
        /// </summary>
        Bill = 8, 
        /// <summary>
        /// GRID栅格格式
        /// </summary>
        Grid = 9
    }
    /// <summary>
    /// 数据输出空间参考系
    /// </summary>
    public enum enumDataOutputJoinSR
    {
        /// <summary>
        /// Explicit values from 1 keep each number fixed if members are reordered. A value of 0
        /// matches no member.
        /// </summary>
        Beijing54_GCS = 1,
        Xian80_GCS = 2,
        CGCS2000_GCS = 3
    }

    /// <summary>
    /// 数据输出图层命名方式
    /// </summary>
    public enum enumDataOutputLayerNameMethod
    {

        /// <summary>
        /// 保留原图层名称
        /// </summary>
        UseOriginalLayerName = 1,
        /// <summary>
        /// 移除图层名前缀
        /// </summary>
        RemoveLayerPrex = 2
    }
    /// <summary>
    /// 数据输出空间相对位置
    /// </summary>
    public enum enumDataOutputSpatialRel
    {
        /// <summary>
        /// 完全相交
        /// </summary>
        Intersects = 1,
        /// <summary>
        /// 包含
        /// </summary>
        Contains =2
    }
    #endregion

    #region 数据更新枚举
    /// <summary>
    /// 数据更新方式
    /// </summary>
    public enum enumDataUpdateStyle
    {
        /// <summary>
        /// 全部更新
        /// </summary> 
        LayerReplace_Update = 1,
        /// <summary>
        /// 增量更新
        /// </summary>
        Incremental_Update = 2
    }
    #endregion

    /// <summary>
    /// 数据操作类型
    /// </summary>
    public enum enumDataOperatorType
    {
        /// <summary>
        /// 入库
        /// </summary>
        DataInput = 1,
        /// <summary>
        /// 更新
        /// </summary>
        DataUpdate = 2,
        /// <summary>
        /// 导出
        /// </summary>
        DataOutput = 3
    }
}
