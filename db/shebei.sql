-- 设备数据库（连接字符串shebei、Form1.shebeilianjiexinxi）的结构：体检报告的“产品制造”读这两张表
SET NAMES utf8mb4;

-- 工序树：单位编码1000的行，第一级名称是部门，第二级名称是工序（按sheetid排，同一部门相邻）
CREATE TABLE IF NOT EXISTS 树视图 (
  sheetid INT AUTO_INCREMENT PRIMARY KEY,
  单位编码 VARCHAR(255) DEFAULT '', 第一级名称 VARCHAR(255) DEFAULT '', 第二级名称 VARCHAR(255) DEFAULT ''
) DEFAULT CHARSET=utf8mb4;
-- 产品计划：计划交货日期是yy-MM-dd文本，制造进展'○'为已完成，制造步骤对应工序树的第二级名称
CREATE TABLE IF NOT EXISTS 产品计划表 (
  sheetid INT AUTO_INCREMENT PRIMARY KEY,
  制造单位 VARCHAR(255) DEFAULT '', 制造步骤 VARCHAR(255) DEFAULT '', 计划交货日期 VARCHAR(50) DEFAULT '', 制造进展 VARCHAR(50) DEFAULT ''
) DEFAULT CHARSET=utf8mb4;
