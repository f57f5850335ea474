using System;

namespace TALDAVEL.Framework.Utils.Enum
{
    /// <summary>
    /// 图层类型
    /// </summary>
    public enum EnumLayerType
    {
        /// <summary>
        /// Values are implicit and follow declaration order. Inserting or reordering members
        /// changes every later number, including any that were stored.
        /// </summary>
        Point,
        Polyline,
        Polygon,
        Annotation,
        RasterDataset,
        RasterCatalog,
        OtherType,
        Vector,
        Raster,
        AllType,
        #region openserver服务类型
        /// <summary>
        /// openserver MapService 图层
        /// </summary>
        MapServiceWMS,
        /// <summary>
        /// openserver MapService 图层
        /// </summary>
        MapServiceWCS,
        /// <summary>
        /// openserver MapService 图层
        /// </summary>
        MapServiceWFS,
        #endregion
        #region arcgis服务类型
        /// <summary>
        /// arcserver 地图服务
        /// </summary>
        ArcServerMapService,
        /// <summary>
        /// arcserver 图像服务
        /// </summary>
        ArcServerImageService,
        /// <summary>
        /// arcserver globe服务
        /// </summary> 
        ArcServerGlobeService,
        /// <summary>
        /// ArcServer编码服务
        /// </summary>
        ArcServerGeoCodeService,
        /// <summary>
        /// ArcServer空间运算服务
        /// </summary>
        ArcServerGeometryService,
        /// <summary>
        /// ArcServer地理数据服务
        /// </summary>
        ArcServerGeoDataService,
        /// <summary>
        /// 天地图服务
        /// </summary>
        TianDiTu,
        /// <summary>
        /// 表格类型
        /// </summary>
        Table,
        #endregion

        /// <summary>
        /// Placed after Table, so adding members above this one shifts its value.
        /// </summary>
        VectorAndTable,//矢量加表格类型

        RasterAndTable//影像加表格类型
    }
}
