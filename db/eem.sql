-- eem 的数据库结构（MariaDB，utf8mb4）
SET NAMES utf8mb4;

-- 用户（登录、系统设置）
CREATE TABLE IF NOT EXISTS 基础表用户信息 (
  sheetid INT AUTO_INCREMENT PRIMARY KEY,
  公司编码 VARCHAR(50) DEFAULT '', 公司名称 VARCHAR(100) DEFAULT '',
  工厂编码 VARCHAR(50) DEFAULT '', 工厂名称 VARCHAR(100) DEFAULT '',
  车间编码 VARCHAR(50) DEFAULT '', 车间名称 VARCHAR(100) DEFAULT '',
  用户名 VARCHAR(100) DEFAULT '', 账号 VARCHAR(100) DEFAULT '', 密码 VARCHAR(64) DEFAULT '', 密码状态 VARCHAR(50) DEFAULT '',
  注册码 VARCHAR(100) DEFAULT '', 联系方式 VARCHAR(100) DEFAULT '', 显示顺序 VARCHAR(20) DEFAULT '', 岗位职责 TEXT,
  上次登陆时间 VARCHAR(50) DEFAULT '', 系统权限 TEXT, 产品浏览权限 TEXT, 工作动态 TEXT, 工作动态浏览权限 TEXT,
  工作记录个人管理 TEXT, 工作记录个人收藏 TEXT, 消息单位 TEXT
) DEFAULT CHARSET=utf8mb4;
