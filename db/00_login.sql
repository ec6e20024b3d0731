-- Databases and the application login. Loaded first (as MariaDB root) when stubs/sqlserver.sh
-- creates the data folder. `TalteTec` is the program's own database (typed at sign-in);
-- `Produccion` is the one the code writes as Produccion.dbo.X.
CREATE DATABASE IF NOT EXISTS TalteTec CHARACTER SET utf8mb4 COLLATE utf8mb4_spanish_ci;
CREATE DATABASE IF NOT EXISTS Produccion CHARACTER SET utf8mb4 COLLATE utf8mb4_spanish_ci;

-- The login typed at sign-in. The stand-in opens one MariaDB session per SQL Server connection
-- with the user and password the client sends, so MariaDB itself accepts or refuses them.
CREATE USER IF NOT EXISTS 'talte_app'@'%' IDENTIFIED BY 'Talte.2026';
CREATE USER IF NOT EXISTS 'talte_app'@'localhost' IDENTIFIED BY 'Talte.2026';

-- ALL on both databases covers tables, views, procedures and functions, and lets the login see
-- them (and their parameters) in information_schema.
GRANT ALL PRIVILEGES ON TalteTec.* TO 'talte_app'@'%';
GRANT ALL PRIVILEGES ON Produccion.* TO 'talte_app'@'%';
GRANT ALL PRIVILEGES ON TalteTec.* TO 'talte_app'@'localhost';
GRANT ALL PRIVILEGES ON Produccion.* TO 'talte_app'@'localhost';
FLUSH PRIVILEGES;
