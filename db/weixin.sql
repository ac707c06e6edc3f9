-- 小程序的数据库 eem_weixin（Form1.lianjiexinxi，连接字符串 weixin），在 eem.sql 之后载入
-- API比对把两个库的同名运单表并排比较，审核、删除主数据两边都写，所以这些表和 eem 里的同结构
CREATE TABLE IF NOT EXISTS 基础表_数据处理_基础订单_远通 LIKE eem.基础表_数据处理_基础订单_远通;
CREATE TABLE IF NOT EXISTS 基础表_数据处理_主数据_平通_客户表 LIKE eem.基础表_数据处理_主数据_平通_客户表;
CREATE TABLE IF NOT EXISTS 基础表_数据处理_主数据_平通_产品表 LIKE eem.基础表_数据处理_主数据_平通_产品表;
CREATE TABLE IF NOT EXISTS 基础表_数据处理_主数据_平通_线路表 LIKE eem.基础表_数据处理_主数据_平通_线路表;
CREATE TABLE IF NOT EXISTS 基础表_数据处理_主数据_平通_小程序权限表 LIKE eem.基础表_数据处理_主数据_平通_小程序权限表;
CREATE TABLE IF NOT EXISTS 基础表_数据处理_主数据_平通_财务报表设置 LIKE eem.基础表_数据处理_主数据_平通_财务报表设置;
-- 只在小程序库里的表
CREATE TABLE IF NOT EXISTS 基础表_数据处理_基础订单_小程序_错误字段表 (
  sheetid INT AUTO_INCREMENT PRIMARY KEY, 运单号 VARCHAR(200) DEFAULT '', 主驾 VARCHAR(50) DEFAULT '',
  出车日期 VARCHAR(50) DEFAULT '', 项目 VARCHAR(200) DEFAULT '', 字段 VARCHAR(200) DEFAULT '',
  PC端字段 VARCHAR(200) DEFAULT '', 审核说明 VARCHAR(50) DEFAULT '', 审核人 VARCHAR(50) DEFAULT '',
  审核时间 VARCHAR(50) DEFAULT '', 业务员 VARCHAR(50) DEFAULT ''
) DEFAULT CHARSET=utf8mb4;
-- 小程序填的费用，费用日期是四位年份（2024-05-06）
CREATE TABLE IF NOT EXISTS 基础表_数据处理_基础订单_小程序_费用 (
  sheetid INT AUTO_INCREMENT PRIMARY KEY, 车牌号 VARCHAR(50) DEFAULT '', 主驾 VARCHAR(50) DEFAULT '',
  费用类型 VARCHAR(100) DEFAULT '', 费用日期 VARCHAR(50) DEFAULT '', 费用金额 DOUBLE DEFAULT 0, 数量 DOUBLE DEFAULT 0,
  备注 VARCHAR(255) DEFAULT '', 原因 VARCHAR(255) DEFAULT '', 指派人 VARCHAR(50) DEFAULT '', 地点 VARCHAR(200) DEFAULT '',
  地区 VARCHAR(100) DEFAULT '', 联系人 VARCHAR(50) DEFAULT '', 电话 VARCHAR(50) DEFAULT '', 型号 VARCHAR(100) DEFAULT '',
  时长 VARCHAR(50) DEFAULT '', 运单号 VARCHAR(200) DEFAULT ''
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS 基础表_数据处理_主数据_远通_装卸地 (
  sheetid INT AUTO_INCREMENT PRIMARY KEY, 名称 VARCHAR(200) DEFAULT '', 地址 VARCHAR(255) DEFAULT ''
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS 基础表_数据处理_车辆司机区域对照表 (
  sheetid INT AUTO_INCREMENT PRIMARY KEY, 车牌号 VARCHAR(50) DEFAULT '', 主驾 VARCHAR(50) DEFAULT '',
  调度区域 VARCHAR(100) DEFAULT ''
) DEFAULT CHARSET=utf8mb4;
