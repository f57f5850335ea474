using System;

namespace TALDAVEL.Framework.Utils.Enum
{
    /// <summary>
    /// 图层类型
    /// </summary>
    public enum enumOpenDataType
    {
        /// <summary>
        /// Values are explicit and not in declaration order. enumFolderConnection is 73 and
        /// enumAddDatabaseConnection is 74, so a new member needs a number that is not already
        /// used, not simply the next one after its neighbour.
        /// </summary>
        enumAllType=1,//所有类型,包含以下

        enumMyComputer=2,//我的电脑,class ShellFolder

        enumDesktop=3, //桌面,class DesktopFolder   

        enumFolder=4,//文件夹,class ShellFolder

        enumLogicalDriver=5,//逻辑驱动器,class LogicalDrive

        enumLocator = 6, //NetworkLocation class IsNetworkLocation 网络邻居

        enumDatabaseConnectionsFolder = 7, //class DatabaseConnectionsFolder 
        //连接文件夹
        enumFolderConnection=73,

        //数据库连接文件夹
        enumSpatialDatabaseConnection=8,//空间数据库连接class SpatialDatabaseConnection
        enumAddDBConnection=9,//Add Database Connection
        //ArcSde数据库
        enumSDE=10,//SDE连接
        enumSDEFeatureDataset=11,
        enumSDEFeatureClass = 12,
        enumSDERasterCatalog=13,
        enumSDERasterDataset=14,
        enumSDERasterBand = 15,
        enumSDETable=16,
        enumSDETopology=17,

        //FileGeoDatabase
        enumFGDB=18,
        enumFGDBFeatureDataset=19,
        enumFGDBFeatureClass=20,
        enumFGDBRasterCatalog=21,
        enumFGDBRasterDataset=22,
        enumFGDBRasterBand = 23,
        enumFGDBTable=24,

        enumShapefile=25,//Shapefile

        enumRasterDataset=26,
        enumRasterBand=27,

        enumMapDocument=28,//mxd文档
        enumShapefileNetWorkDataset=29,//ArcGIS.Desktop.DataSourcesRaster.NetworkDatasetsShapeFile

        enumLayer=30,//图层类型
        enumSceneDocument=31,//ArcGIS.Desktop.Catalog.SceneDocument.

        enumGlobeDocument=32,//ArcGIS.Desktop.Catalog.GlobeDocument.
        enumXMLDocument=33,//ArcGIS.Desktop.Catalog.XMLDocument.
        enumPublishedMap=34,//0IE4COMPRESSEDFOLDERESRI.ArcGIS.Desktop.Catalog.PublishedMap.

        enumTextfile = 35,//“ca36235a-c518-101b-908f-00aa0 03eb1.540.99CLSID”
        enumCorrdinateSystem=36,//“37ef669c-3a9d-4ca3-9d62-90b77bd0f426.540.99CLSID”
        //数据类型
        enumPGDB=37,// “1facb8b7-cfd4-420e-875a-09c0c167d840.540.Personal GeoDatabase”
        enumSchematicDataset=38,//ESRI.ArcGIS.Catalog.ESRI.ArcGIS.Catalog.SchematicDataset540.99CLSID
        enumSchematicDiagram=39,

        enumPGDBFeatureDataset=40,//PGDB要素集
        enumPGDBFeatureClass=41,//PGDB要素类
        enumPGDBTable=42,//PGDB表格
        enumPGDBRelationshipClass=43,//PGDB关系类
        enumPGDBRasterCatalog = 44,
        enumPGDBRasterDataset =45,
        enumPGDBRasterBand=46,
        enumPGDBGeometricNetwork=47,//“迹线网络数据”

        enumSDCFeatureDataset=48,//“SdcFeatureDatasetCtrl”
        enumSDCFeatureClass=49,//“SdcFeatureClassCtrl”
        enumCoverage=50,//“Coverage”
        enumInfoTable=51,//“InfoTable”
        enumArcFeatureClass=52,//ArcInfo要素类
        enumRouteFeatureClass=53,//路径要素类

        enumTicFeatureClass=54,//标记要素类
        enumLableFeatureClass=55,//Lable要素类
        enumPolygonFeatureClass=56,//面要素类
        enumAnnotationFeatureClass=57,//注记要素类
        enumRegionFeatureClass=58,//流域区域类
         
        enumCADFeatureDataset=59,//CAD要素集
        enumCADDrawing=60,//CAD文件
        enumCADAnnotationFeatureClass=61,//CAD注记图层
         
        enumCADMutiPatchFeatureClass=62,//CAD复杂面要素类
        enumCADPointFeatureClass=63,//CAD点要素类
        enumCADPolygonFeatureClass=64,//CAD面要素类
        enumCADPolylineFeatureClass=65,//CAD线要素类

        enumExcelFile=66,//Excel文件夹
        enumExcelTable=67,//Excel表

        enumTinDataset=68,//三角网

        enumInteropFeatureDataset = 69,
        enumInteropFeatureClass = 70,
        enumWordDoc = 71,

        /// <summary>
        /// 72 is not the largest value; 73 and 74 come after it in numbering, so do not use it as
        /// an upper bound.
        /// </summary>
        enumOthers=72,//其它

        enumAddDatabaseConnection=74,//IsAddDatabaseConnectionItem

    }
}
