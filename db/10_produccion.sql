-- Database Produccion: the production system's data that the program reads as Produccion.dbo.X
-- (invoices, dispatch guides, production orders, recipes and the comuna list).
-- Written for MariaDB with sql_mode=MSSQL (so [bracketed names] work) and lower_case_table_names=1.
-- Plain base tables with snake_case columns; the get* views give them the Spanish column names the
-- program reads (shared/db-objects.md section 1.C). Sample rows are in 90_datos.sql.
-- Base table names do not repeat those of the TalteTec database, so a lookup of a table's columns
-- in information_schema by name finds only one table (the views getPedidos are the exception the
-- code itself imposes).
SET NAMES utf8mb4;
USE Produccion;

-- C1: read directly: select comuna from Produccion.dbo.comuna [where cod_region='<x>'] order by comuna
CREATE TABLE comuna (
  cod_comuna  INT          NOT NULL,
  comuna      VARCHAR(50)  NOT NULL,
  cod_region  VARCHAR(5)   NOT NULL,   -- same codes as TalteTec.region.cod_region
  CONSTRAINT pk_comuna PRIMARY KEY (cod_comuna),
  CONSTRAINT uq_comuna UNIQUE (comuna)
);

-- Clients and consumption points as the production system knows them (same codes as TalteTec).
CREATE TABLE cliente_erp (
  cod_cliente     INT           NOT NULL,
  razon_social    VARCHAR(100)  NOT NULL,
  nombre_fantasia VARCHAR(100)  NOT NULL,
  rut             VARCHAR(12)   NOT NULL,
  giro            VARCHAR(100)  NOT NULL,
  direccion       VARCHAR(100)  NOT NULL,
  comuna          VARCHAR(50)   NOT NULL,
  telefono        VARCHAR(20)   NULL,
  email           VARCHAR(100)  NULL,
  CONSTRAINT pk_cliente_erp PRIMARY KEY (cod_cliente)
);

CREATE TABLE punto_erp (
  cod_punto     INT           NOT NULL,
  cod_cliente   INT           NOT NULL,
  punto_consumo VARCHAR(100)  NOT NULL,
  direccion     VARCHAR(100)  NULL,
  comuna        VARCHAR(50)   NULL,
  CONSTRAINT pk_punto_erp PRIMARY KEY (cod_punto),
  CONSTRAINT fk_punto_erp_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente_erp (cod_cliente)
);

-- Finished products and their formats (same codes as TalteTec.producto / TalteTec.formato).
CREATE TABLE producto_erp (
  cod_producto INT           NOT NULL,
  descripcion  VARCHAR(100)  NOT NULL,
  CONSTRAINT pk_producto_erp PRIMARY KEY (cod_producto)
);

CREATE TABLE formato_erp (
  cod_formato   INT            NOT NULL,
  cod_producto  INT            NOT NULL,
  formato       VARCHAR(50)    NOT NULL,
  tamano        DECIMAL(10,2)  NOT NULL,
  unidad_medida VARCHAR(20)    NOT NULL,
  peso_bruto    DECIMAL(10,2)  NULL,
  precio_lista  DECIMAL(10,2)  NOT NULL,
  impuesto      DECIMAL(5,2)   NOT NULL DEFAULT 0,   -- a rate, in percent
  CONSTRAINT pk_formato_erp PRIMARY KEY (cod_formato),
  CONSTRAINT fk_formato_erp_producto FOREIGN KEY (cod_producto) REFERENCES producto_erp (cod_producto)
);

-- Invoices (C2, C3, C4). Amounts are whole pesos.
CREATE TABLE factura (
  cod_factura                  BIGINT        NOT NULL,
  numero_factura               BIGINT        NOT NULL,
  electronica                  TINYINT(1)    NOT NULL DEFAULT 1,
  fecha_factura                DATETIME      NOT NULL,
  exenta                       TINYINT(1)    NOT NULL DEFAULT 0,
  condiciones_venta            VARCHAR(20)   NULL,
  orden_compra                 VARCHAR(20)   NULL,
  cod_cliente                  INT           NOT NULL,
  neto                         BIGINT        NOT NULL DEFAULT 0,
  iva                          BIGINT        NOT NULL DEFAULT 0,
  otros_impuestos              BIGINT        NOT NULL DEFAULT 0,
  otros_impuestos_recuperables BIGINT        NOT NULL DEFAULT 0,
  total                        BIGINT        NOT NULL DEFAULT 0,
  fecha_impresion              DATETIME      NULL,
  observacion                  VARCHAR(200)  NULL,
  vigente                      TINYINT(1)    NOT NULL DEFAULT 1,
  CONSTRAINT pk_factura PRIMARY KEY (cod_factura),
  CONSTRAINT uq_factura_numero UNIQUE (numero_factura, electronica),
  CONSTRAINT fk_factura_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente_erp (cod_cliente)
);

-- Dispatch guides (C5, C6).
CREATE TABLE guia_despacho (
  cod_guia           BIGINT        NOT NULL,
  cod_cliente        INT           NOT NULL,
  cod_punto          INT           NULL,          -- NULL: delivered to the company itself
  cod_pedido         BIGINT        NULL,
  cod_factura        BIGINT        NULL,          -- NULL while not invoiced
  numero_guia        INT           NOT NULL,
  electronica        TINYINT(1)    NOT NULL DEFAULT 1,
  fecha_guia         DATETIME      NOT NULL,
  direccion_despacho VARCHAR(100)  NOT NULL,
  comuna_despacho    VARCHAR(50)   NOT NULL,
  neto               BIGINT        NOT NULL DEFAULT 0,
  iva                BIGINT        NOT NULL DEFAULT 0,
  impuesto           BIGINT        NOT NULL DEFAULT 0,
  total              BIGINT        NOT NULL DEFAULT 0,
  tipo_guia          VARCHAR(20)   NOT NULL,
  fecha_impresion    DATETIME      NULL,
  observacion        VARCHAR(200)  NULL,
  chofer             VARCHAR(100)  NULL,
  rut_chofer         VARCHAR(15)   NULL,
  patente            VARCHAR(6)    NULL,
  patente_acoplado   VARCHAR(6)    NULL,
  traspaso           TINYINT(1)    NOT NULL DEFAULT 0,
  vigente            TINYINT(1)    NOT NULL DEFAULT 1,
  CONSTRAINT pk_guia_despacho PRIMARY KEY (cod_guia),
  CONSTRAINT uq_guia_numero UNIQUE (numero_guia, electronica),
  CONSTRAINT fk_guia_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente_erp (cod_cliente),
  CONSTRAINT fk_guia_punto FOREIGN KEY (cod_punto) REFERENCES punto_erp (cod_punto),
  CONSTRAINT fk_guia_factura FOREIGN KEY (cod_factura) REFERENCES factura (cod_factura)
);

CREATE TABLE detalle_guia (
  cod_guia        BIGINT         NOT NULL,
  linea           SMALLINT       NOT NULL,
  cod_formato     INT            NOT NULL,
  cantidad        DECIMAL(10,2)  NOT NULL,
  descripcion     VARCHAR(200)   NOT NULL,
  tamano          DECIMAL(10,2)  NOT NULL,
  unidad_medida   VARCHAR(20)    NOT NULL,
  precio_unitario DECIMAL(10,2)  NOT NULL,
  impuesto        DECIMAL(5,2)   NOT NULL DEFAULT 0,   -- a rate, in percent
  precio_lista    DECIMAL(10,2)  NOT NULL,
  peso_bruto      DECIMAL(10,2)  NULL,
  CONSTRAINT pk_detalle_guia PRIMARY KEY (cod_guia, linea),
  CONSTRAINT fk_detalle_guia_guia FOREIGN KEY (cod_guia) REFERENCES guia_despacho (cod_guia)
);

CREATE TABLE detalle_factura (
  cod_factura BIGINT         NOT NULL,
  linea       SMALLINT       NOT NULL,
  cod_guia    BIGINT         NULL,
  descripcion VARCHAR(100)   NOT NULL,
  cantidad    DECIMAL(10,2)  NOT NULL,
  precio_neto DECIMAL(10,2)  NOT NULL,
  CONSTRAINT pk_detalle_factura PRIMARY KEY (cod_factura, linea),
  CONSTRAINT fk_detalle_factura_factura FOREIGN KEY (cod_factura) REFERENCES factura (cod_factura),
  CONSTRAINT fk_detalle_factura_guia FOREIGN KEY (cod_guia) REFERENCES guia_despacho (cod_guia)
);

-- Orders as received by production (C7). Same order codes as TalteTec.pedido.
CREATE TABLE orden_pedido (
  cod_pedido  BIGINT      NOT NULL,
  cod_cliente INT         NOT NULL,
  cod_punto   INT         NULL,
  semana      SMALLINT    NULL,
  anio        SMALLINT    NOT NULL,
  vigente     TINYINT(1)  NOT NULL DEFAULT 1,
  CONSTRAINT pk_orden_pedido PRIMARY KEY (cod_pedido),
  CONSTRAINT fk_orden_pedido_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente_erp (cod_cliente),
  CONSTRAINT fk_orden_pedido_punto FOREIGN KEY (cod_punto) REFERENCES punto_erp (cod_punto)
);

CREATE TABLE detalle_orden_pedido (
  cod_detalle          BIGINT         NOT NULL AUTO_INCREMENT,
  cod_pedido           BIGINT         NOT NULL,
  cod_formato          INT            NOT NULL,
  cantidad             DECIMAL(10,2)  NOT NULL,
  fecha_consumo        DATETIME       NOT NULL,
  fecha_despacho       DATETIME       NOT NULL,
  fecha_est_produccion DATETIME       NOT NULL,
  precio_lista         DECIMAL(10,2)  NOT NULL,
  CONSTRAINT pk_detalle_orden_pedido PRIMARY KEY (cod_detalle),
  CONSTRAINT fk_detalle_orden_pedido FOREIGN KEY (cod_pedido) REFERENCES orden_pedido (cod_pedido),
  CONSTRAINT fk_detalle_orden_formato FOREIGN KEY (cod_formato) REFERENCES formato_erp (cod_formato)
);

-- Recipes (C8). A material is a supply (insumo, same codes as TalteTec.insumo) or an intermediate
-- preparation (derivado, a product code).
CREATE TABLE material (
  cod_material INT           NOT NULL,
  material     VARCHAR(100)  NOT NULL,
  tipo_insumo  VARCHAR(20)   NOT NULL,
  CONSTRAINT pk_material PRIMARY KEY (cod_material)
);

CREATE TABLE receta (
  cod_producto  INT            NOT NULL,
  linea         SMALLINT       NOT NULL,
  cod_material  INT            NOT NULL,
  cod_insumo    INT            NULL,     -- the supply code when the material is a supply
  cod_derivado  INT            NULL,     -- the product code when the material is a preparation
  cantidad      DECIMAL(10,2)  NOT NULL,
  unidad_medida VARCHAR(20)    NOT NULL,
  observacion   VARCHAR(100)   NULL,
  CONSTRAINT pk_receta PRIMARY KEY (cod_producto, linea),
  CONSTRAINT fk_receta_producto FOREIGN KEY (cod_producto) REFERENCES producto_erp (cod_producto),
  CONSTRAINT fk_receta_material FOREIGN KEY (cod_material) REFERENCES material (cod_material)
);

-- ---------------------------------------------------------------------------------------------
-- Views
-- ---------------------------------------------------------------------------------------------

-- C2
CREATE VIEW getFactura AS
SELECT f.cod_factura                  AS [Código Factura],
       f.numero_factura               AS [Número Factura],
       f.electronica                  AS [Electrónica],
       f.fecha_factura                AS [Fecha Factura],
       f.exenta                       AS [Exenta],
       f.condiciones_venta            AS [Condiciones Venta],
       f.orden_compra                 AS [Orden Compra],
       f.cod_cliente                  AS [Código Cliente],
       c.razon_social                 AS [Cliente],
       c.rut                          AS [Rut Cliente],
       c.giro                         AS [Giro],
       c.direccion                    AS [Dirección Facturación],
       c.comuna                       AS [Comuna Facturación],
       c.telefono                     AS [Teléfono],
       f.neto                         AS [Neto],
       f.iva                          AS [Iva],
       f.otros_impuestos              AS [Otros Impuestos],
       f.otros_impuestos_recuperables AS [Otros Impuestos Recuperables],
       f.total                        AS [Total],
       f.fecha_impresion              AS [Fecha Impresión],
       f.observacion                  AS [Observación],
       f.vigente                      AS [Vigente]
  FROM factura f
  JOIN cliente_erp c ON c.cod_cliente = f.cod_cliente;

-- C3
CREATE VIEW getDetalleFactura AS
SELECT d.cod_factura AS [Código Factura],
       d.cod_guia    AS [Código Guía],
       d.descripcion AS [Descripción],
       d.cantidad    AS [Cantidad],
       d.precio_neto AS [Precio Neto]
  FROM detalle_factura d;

-- C4: one row per invoice line, with the header and the client repeated.
CREATE VIEW getFacturaImprime AS
SELECT f.cod_factura                  AS [Código Factura],
       f.numero_factura               AS [Número Factura],
       f.electronica                  AS [Electrónica],
       f.fecha_factura                AS [Fecha Factura],
       f.neto                         AS [Neto],
       f.iva                          AS [Iva],
       f.otros_impuestos              AS [Otros Impuestos],
       f.otros_impuestos_recuperables AS [Otros Impuestos Recuperables],
       f.total                        AS [Total],
       f.exenta                       AS [Exenta],
       f.fecha_impresion              AS [Fecha Impresión],
       f.observacion                  AS [Observación],
       f.condiciones_venta            AS [Condiciones Venta],
       f.orden_compra                 AS [Orden Compra],
       f.vigente                      AS [Vigente],
       f.cod_cliente                  AS [Código Cliente],
       c.razon_social                 AS [Razón Social],
       c.giro                         AS [Giro],
       c.nombre_fantasia              AS [Nombre Cliente],
       c.rut                          AS [Rut],
       c.direccion                    AS [Dirección Facturación],
       c.comuna                       AS [Comuna Facturación],
       c.telefono                     AS [Teléfono],
       c.email                        AS [Email],
       d.cod_guia                     AS [Código Guía],
       d.cantidad                     AS [Cantidad],
       d.descripcion                  AS [Descripción],
       d.precio_neto                  AS [Precio Neto],
       CAST(d.cantidad * d.precio_neto AS DECIMAL(12,2)) AS [Total Unitario]
  FROM factura f
  JOIN cliente_erp c     ON c.cod_cliente = f.cod_cliente
  JOIN detalle_factura d ON d.cod_factura = f.cod_factura;

-- C5 (the flag is spelled Eléctronica here, as the code reads it)
CREATE VIEW getGuiaDespacho AS
SELECT g.cod_guia           AS [Código Guía],
       g.cod_cliente        AS [Código Cliente],
       c.razon_social       AS [Razón Social],
       c.rut                AS [Rut],
       g.cod_punto          AS [Código Punto],
       p.punto_consumo      AS [Punto Consumo],
       g.cod_pedido         AS [Código Pedido],
       g.cod_factura        AS [Código Factura],
       g.numero_guia        AS [Número Guía],
       g.electronica        AS [Eléctronica],
       g.fecha_guia         AS [Fecha Guía],
       g.direccion_despacho AS [Dirección Despacho],
       g.comuna_despacho    AS [Comuna Despacho],
       g.neto               AS [Neto],
       g.iva                AS [Iva],
       g.impuesto           AS [Impuesto],
       g.total              AS [Total],
       g.tipo_guia          AS [Tipo Guía],
       g.fecha_impresion    AS [Fecha Impresión],
       g.observacion        AS [Observación],
       g.chofer             AS [Chofer],
       g.rut_chofer         AS [Rut Chofer],
       g.patente            AS [Patente],
       g.patente_acoplado   AS [Patente Acoplado],
       g.traspaso           AS [Traspaso],
       g.vigente            AS [Vigente]
  FROM guia_despacho g
  JOIN cliente_erp c    ON c.cod_cliente = g.cod_cliente
  LEFT JOIN punto_erp p ON p.cod_punto = g.cod_punto;

-- C6
CREATE VIEW getDetalleGuia AS
SELECT d.cod_guia        AS [Código Guía],
       d.cod_formato     AS [Código Formato],
       d.cantidad        AS [Cantidad],
       d.descripcion     AS [Descripción],
       d.tamano          AS [Tamaño],
       d.unidad_medida   AS [Unidad Medida],
       d.precio_unitario AS [Precio Unitario],
       CAST(d.cantidad * d.precio_unitario AS DECIMAL(12,2))                      AS [Precio Total],
       d.impuesto        AS [Impuesto],
       CAST(d.cantidad * d.precio_unitario * d.impuesto / 100 AS DECIMAL(12,2))   AS [Valor Impuesto],
       d.precio_lista    AS [Precio Lista],
       d.peso_bruto      AS [Peso Bruto]
  FROM detalle_guia d;

-- C7: 23 columns, one row per order line (not the same object as TalteTec.getPedidos).
CREATE VIEW getPedidos AS
SELECT o.cod_pedido             AS [Código Pedido],
       o.semana                 AS [Semana],
       o.anio                   AS [Año],
       f.cod_producto           AS [Código Producto],
       d.cod_formato            AS [Código Formato],
       pr.descripcion           AS [Producto],
       f.formato                AS [Formato],
       f.tamano                 AS [Tamaño],
       f.unidad_medida          AS [Unidad Medida],
       f.peso_bruto             AS [Peso Bruto],
       d.cantidad               AS [Cantidad],
       d.fecha_consumo          AS [Fecha Consumo],
       d.fecha_despacho         AS [Fecha Despacho],
       d.fecha_est_produccion   AS [Fecha Est. Producción],
       o.cod_cliente            AS [Código Cliente],
       c.razon_social           AS [Razón Social Cliente],
       c.nombre_fantasia        AS [Nombre Fantasía Cliente],
       c.rut                    AS [Rut],
       o.cod_punto              AS [Código Punto],
       p.punto_consumo          AS [Punto Consumo],
       d.precio_lista           AS [Precio Lista],
       f.impuesto               AS [Impuesto],
       o.vigente                AS [Vigente]
  FROM orden_pedido o
  JOIN detalle_orden_pedido d ON d.cod_pedido = o.cod_pedido
  JOIN formato_erp f          ON f.cod_formato = d.cod_formato
  JOIN producto_erp pr        ON pr.cod_producto = f.cod_producto
  JOIN cliente_erp c          ON c.cod_cliente = o.cod_cliente
  LEFT JOIN punto_erp p       ON p.cod_punto = o.cod_punto;

-- C8: [Código Insumo] is not selected by the code but its "Cualquiera" search names it.
CREATE VIEW getReceta AS
SELECT r.cod_producto  AS [Código Producto],
       r.cod_material  AS [Código Material],
       r.cod_derivado  AS [Código Derivado],
       m.material      AS [Insumo],
       m.tipo_insumo   AS [Tipo Insumo],
       r.cantidad      AS [Cantidad],
       r.unidad_medida AS [Unidad Medida],
       r.observacion   AS [Observación],
       r.cod_insumo    AS [Código Insumo]
  FROM receta r
  JOIN material m ON m.cod_material = r.cod_material;
