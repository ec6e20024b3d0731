-- Database TalteTec (the program's own database): base tables.
-- Written for MariaDB with sql_mode=MSSQL and lower_case_table_names=1 (so PERMISOS, REGISTRO,
-- cliente... match whatever case the code writes). Views are in 30_vistas.sql, procedures and the
-- function in 40_procedimientos.sql, sample rows in 90_datos.sql.
-- Conventions (shared/db-objects.md): codes are INT/BIGINT (scale 0), amounts DECIMAL(p,s), dates
-- DATETIME, flags TINYINT(1) (read by the program as bit/bool), texts VARCHAR.
-- Uniqueness the callers rely on (error 2627) is a PRIMARY KEY or UNIQUE constraint. Where a
-- nullable code (cod_punto NULL = "Entrega a Empresa", semana NULL) takes part in one, a persistent
-- generated column IFNULL(x, 0) stands in for it, because a MariaDB UNIQUE key allows repeated NULLs.
SET NAMES utf8mb4;
USE TalteTec;

-- B3: select cod_region from region order by cod_region
CREATE TABLE region (
  cod_region VARCHAR(5)    NOT NULL,
  region     VARCHAR(100)  NOT NULL,
  CONSTRAINT pk_region PRIMARY KEY (cod_region)
);

-- Clients. password holds S_Cifrado.Encriptar's output (upper-case hex SHA-256, 64 characters).
CREATE TABLE cliente (
  cod_cliente           INT            NOT NULL,
  razon_social          VARCHAR(100)   NOT NULL,
  giro                  VARCHAR(100)   NOT NULL,
  nombre_fantasia       VARCHAR(100)   NOT NULL,
  rut                   INT            NOT NULL,   -- body of the RUT
  dv                    CHAR(1)        NOT NULL,   -- check digit
  direccion_facturacion VARCHAR(100)   NOT NULL,
  comuna_facturacion    VARCHAR(50)    NOT NULL,
  ciudad_facturacion    VARCHAR(50)    NULL,
  telefono              VARCHAR(20)    NULL,
  email                 VARCHAR(100)   NULL,
  factor_precio         DECIMAL(4,3)   NOT NULL DEFAULT 1.000,
  vigente               TINYINT(1)     NOT NULL DEFAULT 1,
  password              VARCHAR(128)   NULL,
  CONSTRAINT pk_cliente PRIMARY KEY (cod_cliente),
  CONSTRAINT uq_cliente_rut UNIQUE (rut)
);

CREATE TABLE punto_consumo (
  cod_punto     INT           NOT NULL,
  cod_cliente   INT           NOT NULL,
  punto_consumo VARCHAR(100)  NOT NULL,
  direccion     VARCHAR(100)  NULL,
  comuna        VARCHAR(50)   NULL,
  vigente       TINYINT(1)    NOT NULL DEFAULT 1,
  CONSTRAINT pk_punto_consumo PRIMARY KEY (cod_punto),
  -- getDetallePedido finds a client's point by its name
  CONSTRAINT uq_punto_consumo_nombre UNIQUE (cod_cliente, punto_consumo),
  CONSTRAINT fk_punto_consumo_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente (cod_cliente)
);

CREATE TABLE contacto (
  cod_contacto INT           NOT NULL AUTO_INCREMENT,
  cod_cliente  INT           NOT NULL,
  nombre       VARCHAR(100)  NOT NULL,
  comuna       VARCHAR(50)   NULL,
  direccion    VARCHAR(100)  NULL,
  email        VARCHAR(100)  NULL,
  fax          VARCHAR(20)   NULL,
  telefono1    VARCHAR(20)   NULL,
  telefono2    VARCHAR(20)   NULL,
  vigente      TINYINT(1)    NOT NULL DEFAULT 1,
  CONSTRAINT pk_contacto PRIMARY KEY (cod_contacto),
  CONSTRAINT fk_contacto_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente (cod_cliente)
);

-- B5: select COD_PERMISO, PERMISO, VIGENTE from PERMISOS order by PERMISO
-- Codes the program tests: 2 historial de pedidos, 3 facturación, 4 ver precios, 6 configuración,
-- 8 cantidades de la receta.
CREATE TABLE PERMISOS (
  COD_PERMISO INT           NOT NULL,
  PERMISO     VARCHAR(100)  NOT NULL,
  VIGENTE     TINYINT(1)    NOT NULL DEFAULT 1,
  CONSTRAINT pk_permisos PRIMARY KEY (COD_PERMISO),
  CONSTRAINT uq_permisos_permiso UNIQUE (PERMISO)
);

-- The permissions a client holds (written by setPermisos; duplicate → 2627 "El permiso ya existe!").
CREATE TABLE permiso_cliente (
  cod_cliente INT NOT NULL,
  cod_permiso INT NOT NULL,
  CONSTRAINT pk_permiso_cliente PRIMARY KEY (cod_cliente, cod_permiso),
  CONSTRAINT fk_permiso_cliente_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente (cod_cliente),
  CONSTRAINT fk_permiso_cliente_permiso FOREIGN KEY (cod_permiso) REFERENCES PERMISOS (COD_PERMISO)
);

-- B1
CREATE TABLE unidad_medida (
  unidad_medida VARCHAR(20)  NOT NULL,
  descripcion   VARCHAR(50)  NULL,
  CONSTRAINT pk_unidad_medida PRIMARY KEY (unidad_medida)
);

-- B2: select unidad_medida as 'Desde', uni_unidad_medida as 'Hasta',Operando,Factor from conversion
-- Hasta = Desde <Operando> Factor, e.g. kg → g '*' 1000, g → kg '/' 1000.
CREATE TABLE conversion (
  unidad_medida     VARCHAR(20)     NOT NULL,
  uni_unidad_medida VARCHAR(20)     NOT NULL,
  operando          CHAR(1)         NOT NULL,
  factor            DECIMAL(17,5)   NOT NULL,
  CONSTRAINT pk_conversion PRIMARY KEY (unidad_medida, uni_unidad_medida),
  CONSTRAINT ck_conversion_operando CHECK (operando IN ('*', '/')),
  CONSTRAINT fk_conversion_desde FOREIGN KEY (unidad_medida) REFERENCES unidad_medida (unidad_medida),
  CONSTRAINT fk_conversion_hasta FOREIGN KEY (uni_unidad_medida) REFERENCES unidad_medida (unidad_medida)
);

-- Product classifications (getTipoProducto)
CREATE TABLE tipo_producto (
  cod_clasificacion INT          NOT NULL,
  clasificacion     VARCHAR(20)  NOT NULL,
  descripcion       VARCHAR(50)  NOT NULL,
  vigente           TINYINT(1)   NOT NULL DEFAULT 1,
  CONSTRAINT pk_tipo_producto PRIMARY KEY (cod_clasificacion),
  CONSTRAINT uq_tipo_producto UNIQUE (clasificacion)
);

-- Finished products. peso_base (Peso Receta) is in unidad_medida; peso_racion (Peso Ración Tipo)
-- is in grams; precio_granel is the bulk price per kilo.
CREATE TABLE producto (
  cod_producto      INT            NOT NULL,
  descripcion       VARCHAR(100)   NOT NULL,
  cod_clasificacion INT            NOT NULL,
  peso_base         DECIMAL(10,2)  NOT NULL,
  unidad_medida     VARCHAR(20)    NOT NULL,
  peso_racion       DECIMAL(10,2)  NOT NULL,
  tiempo_coccion    SMALLINT       NULL,
  batch_turno       DECIMAL(3,1)   NOT NULL DEFAULT 1.0,
  tipo_plato        VARCHAR(20)    NULL,
  tipo_alternativa  VARCHAR(30)    NOT NULL DEFAULT 'Normal',
  tipo_equipo       VARCHAR(20)    NULL,
  impuesto          DECIMAL(5,2)   NOT NULL DEFAULT 0,
  costo_producto    DECIMAL(10,2)  NULL,
  fecha_costo       DATETIME       NULL,
  fijar_peso_racion TINYINT(1)     NOT NULL DEFAULT 0,
  precio_granel     DECIMAL(10,2)  NOT NULL,
  vigente           TINYINT(1)     NOT NULL DEFAULT 1,
  CONSTRAINT pk_producto PRIMARY KEY (cod_producto),
  CONSTRAINT fk_producto_clasificacion FOREIGN KEY (cod_clasificacion) REFERENCES tipo_producto (cod_clasificacion),
  CONSTRAINT fk_producto_unidad FOREIGN KEY (unidad_medida) REFERENCES unidad_medida (unidad_medida)
);

-- Sale formats of a product (bag/tray of a size). precio_lista is per package, precio_lista_granel
-- per kilo.
CREATE TABLE formato (
  cod_formato         INT            NOT NULL,
  cod_producto        INT            NOT NULL,
  formato             VARCHAR(50)    NOT NULL,
  tamano              DECIMAL(10,2)  NOT NULL,
  unidad_medida       VARCHAR(20)    NOT NULL,
  tipo_formato        VARCHAR(50)    NOT NULL,   -- Bolsa / Bandeja (Listados.TipoFormato)
  porciones           SMALLINT       NULL,
  peso_volumetrico    DECIMAL(10,2)  NULL,
  peso_bruto          DECIMAL(10,2)  NULL,
  precio_lista        DECIMAL(10,2)  NOT NULL,
  precio_lista_granel DECIMAL(10,2)  NULL,
  vigente             TINYINT(1)     NOT NULL DEFAULT 1,
  CONSTRAINT pk_formato PRIMARY KEY (cod_formato),
  CONSTRAINT fk_formato_producto FOREIGN KEY (cod_producto) REFERENCES producto (cod_producto),
  CONSTRAINT fk_formato_unidad FOREIGN KEY (unidad_medida) REFERENCES unidad_medida (unidad_medida)
);

-- A client's preferred format of a product, per point (cod_punto NULL = the company itself).
-- Only preferred formats are stored (setFormatoPreferido deletes the row when unmarked).
CREATE TABLE formato_preferido (
  cod_preferido INT         NOT NULL AUTO_INCREMENT,
  cod_cliente   INT         NOT NULL,
  cod_punto     INT         NULL,
  cod_formato   INT         NOT NULL,
  preferido     TINYINT(1)  NOT NULL DEFAULT 1,
  punto_clave   INT AS (IFNULL(cod_punto, 0)) PERSISTENT,
  CONSTRAINT pk_formato_preferido PRIMARY KEY (cod_preferido),
  CONSTRAINT uq_formato_preferido UNIQUE (cod_cliente, punto_clave, cod_formato),
  CONSTRAINT fk_formato_preferido_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente (cod_cliente),
  CONSTRAINT fk_formato_preferido_punto FOREIGN KEY (cod_punto) REFERENCES punto_consumo (cod_punto),
  CONSTRAINT fk_formato_preferido_formato FOREIGN KEY (cod_formato) REFERENCES formato (cod_formato)
);

-- Portion sizes per client and product (cod_punto NULL = for the whole client).
-- BD_Cliente deletes with "cod_punto=@COD_PUNTO" (no match for NULL), then setGramajesCliente
-- upserts each row.
CREATE TABLE gramaje_cliente (
  cod_gramaje       INT            NOT NULL AUTO_INCREMENT,
  cod_cliente       INT            NOT NULL,
  cod_punto         INT            NULL,
  cod_producto      INT            NOT NULL,
  cantidad          DECIMAL(10,2)  NULL,
  unidad_medida     VARCHAR(20)    NULL,
  fijar_peso_racion TINYINT(1)     NOT NULL DEFAULT 0,
  punto_clave       INT AS (IFNULL(cod_punto, 0)) PERSISTENT,
  CONSTRAINT pk_gramaje_cliente PRIMARY KEY (cod_gramaje),
  CONSTRAINT uq_gramaje_cliente UNIQUE (cod_cliente, punto_clave, cod_producto),
  CONSTRAINT fk_gramaje_cliente_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente (cod_cliente),
  CONSTRAINT fk_gramaje_cliente_punto FOREIGN KEY (cod_punto) REFERENCES punto_consumo (cod_punto),
  CONSTRAINT fk_gramaje_cliente_producto FOREIGN KEY (cod_producto) REFERENCES producto (cod_producto),
  CONSTRAINT fk_gramaje_cliente_unidad FOREIGN KEY (unidad_medida) REFERENCES unidad_medida (unidad_medida)
);

-- Weekly order header: one per client, point, week, month and year (2627 "El pedido ya existe!").
CREATE TABLE pedido (
  cod_pedido   BIGINT      NOT NULL AUTO_INCREMENT,
  cod_cliente  INT         NOT NULL,
  cod_punto    INT         NULL,        -- NULL: "Entrega a Empresa"
  semana       SMALLINT    NULL,        -- NULL when saved with an empty grid
  mes          SMALLINT    NOT NULL,
  anio         SMALLINT    NOT NULL,
  vigente      TINYINT(1)  NOT NULL DEFAULT 1,
  cerrado      TINYINT(1)  NOT NULL DEFAULT 0,   -- closed: taken by production, no more changes
  fecha_pedido DATETIME    NOT NULL DEFAULT CURRENT_TIMESTAMP,
  punto_clave  INT      AS (IFNULL(cod_punto, 0)) PERSISTENT,
  semana_clave SMALLINT AS (IFNULL(semana, 0)) PERSISTENT,
  CONSTRAINT pk_pedido PRIMARY KEY (cod_pedido),
  CONSTRAINT uq_pedido UNIQUE (cod_cliente, punto_clave, semana_clave, mes, anio),
  CONSTRAINT fk_pedido_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente (cod_cliente),
  CONSTRAINT fk_pedido_punto FOREIGN KEY (cod_punto) REFERENCES punto_consumo (cod_punto)
);

CREATE TABLE detalle_pedido (
  cod_detalle      BIGINT         NOT NULL AUTO_INCREMENT,
  cod_pedido       BIGINT         NOT NULL,
  cod_formato      INT            NOT NULL,
  cantidad         DECIMAL(10,2)  NOT NULL,
  fecha_consumo    DATETIME       NOT NULL,
  fecha_despacho   DATETIME       NOT NULL,
  fecha_produccion DATETIME       NOT NULL,
  precio_lista     DECIMAL(10,2)  NULL,
  vigente          TINYINT(1)     NOT NULL DEFAULT 1,
  CONSTRAINT pk_detalle_pedido PRIMARY KEY (cod_detalle),
  CONSTRAINT fk_detalle_pedido_pedido FOREIGN KEY (cod_pedido) REFERENCES pedido (cod_pedido),
  CONSTRAINT fk_detalle_pedido_formato FOREIGN KEY (cod_formato) REFERENCES formato (cod_formato)
);

-- Monthly menu header: one per client, point, month and year (2627 "Ya existe una minuta ...").
CREATE TABLE minuta_cliente (
  cod_minuta  INT         NOT NULL AUTO_INCREMENT,
  cod_cliente INT         NOT NULL,
  cod_punto   INT         NULL,
  mes         SMALLINT    NOT NULL,
  anio        SMALLINT    NOT NULL,
  vigente     TINYINT(1)  NOT NULL DEFAULT 1,
  punto_clave INT AS (IFNULL(cod_punto, 0)) PERSISTENT,
  CONSTRAINT pk_minuta_cliente PRIMARY KEY (cod_minuta),
  CONSTRAINT uq_minuta_cliente UNIQUE (cod_cliente, punto_clave, mes, anio),
  CONSTRAINT fk_minuta_cliente_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente (cod_cliente),
  CONSTRAINT fk_minuta_cliente_punto FOREIGN KEY (cod_punto) REFERENCES punto_consumo (cod_punto)
);

-- Menu lines. cod_producto is not a foreign key: a line may carry one of the client's own (NOCC)
-- products, whose name travels in producto.
CREATE TABLE detalle_minuta_cliente (
  cod_detalle       BIGINT         NOT NULL AUTO_INCREMENT,
  cod_minuta        INT            NOT NULL,
  cod_producto      INT            NOT NULL,
  producto          VARCHAR(200)   NOT NULL,
  fecha_consumo     DATETIME       NOT NULL,
  tipo_plato        VARCHAR(20)    NOT NULL,
  alternativa       SMALLINT       NOT NULL DEFAULT 1,
  peso_racion       DECIMAL(10,2)  NOT NULL,   -- grams
  cantidad_raciones DECIMAL(10,1)  NOT NULL,
  precio_granel     DECIMAL(10,2)  NULL,       -- per kilo
  tipo_formato      VARCHAR(50)    NOT NULL DEFAULT 'Bolsa',
  CONSTRAINT pk_detalle_minuta_cliente PRIMARY KEY (cod_detalle),
  CONSTRAINT fk_detalle_minuta_cliente FOREIGN KEY (cod_minuta) REFERENCES minuta_cliente (cod_minuta)
);

-- The client's own products (not in the catalogue), with a bulk price per kilo.
CREATE TABLE producto_nocc (
  cod_producto_nocc BIGINT         NOT NULL AUTO_INCREMENT,
  cod_cliente       INT            NOT NULL,
  producto_nocc     VARCHAR(200)   NOT NULL,
  precio_granel     DECIMAL(10,2)  NULL,
  fecha             DATETIME       NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CONSTRAINT pk_producto_nocc PRIMARY KEY (cod_producto_nocc),
  CONSTRAINT uq_producto_nocc UNIQUE (cod_cliente, producto_nocc),
  CONSTRAINT fk_producto_nocc_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente (cod_cliente)
) AUTO_INCREMENT = 900001;

-- Supplies (insumos), their prices over time and their technical sheet.
CREATE TABLE insumo (
  cod_insumo      INT             NOT NULL,
  tipo_producto   VARCHAR(20)     NOT NULL,
  insumo          VARCHAR(100)    NOT NULL,
  tamano          DECIMAL(10,2)   NOT NULL,
  unidad_medida   VARCHAR(20)     NOT NULL,
  volumen         DECIMAL(10,2)   NULL,
  merma           DECIMAL(10,4)   NOT NULL DEFAULT 0,
  cod_subproducto INT             NULL,
  vigente         TINYINT(1)      NOT NULL DEFAULT 1,
  CONSTRAINT pk_insumo PRIMARY KEY (cod_insumo),
  CONSTRAINT fk_insumo_unidad FOREIGN KEY (unidad_medida) REFERENCES unidad_medida (unidad_medida),
  CONSTRAINT fk_insumo_subproducto FOREIGN KEY (cod_subproducto) REFERENCES producto (cod_producto)
);

CREATE TABLE precio_insumo (
  cod_insumo  INT            NOT NULL,
  fecha_desde DATETIME       NOT NULL,
  fecha_hasta DATETIME       NULL,
  precio      DECIMAL(10,2)  NOT NULL,
  CONSTRAINT pk_precio_insumo PRIMARY KEY (cod_insumo, fecha_desde),
  CONSTRAINT fk_precio_insumo FOREIGN KEY (cod_insumo) REFERENCES insumo (cod_insumo)
);

CREATE TABLE detalle_tecnico (
  cod_insumo         INT            NOT NULL,
  cod_especificacion INT            NOT NULL,
  descripcion        VARCHAR(100)   NOT NULL,
  unidad_medida      VARCHAR(20)    NULL,
  cantidad           DECIMAL(10,2)  NULL,
  CONSTRAINT pk_detalle_tecnico PRIMARY KEY (cod_insumo, cod_especificacion),
  CONSTRAINT fk_detalle_tecnico FOREIGN KEY (cod_insumo) REFERENCES insumo (cod_insumo)
);

-- Returned / rejected dispatch guides (guide codes are those of Produccion.guia_despacho).
CREATE TABLE devolucion (
  cod_devolucion        BIGINT        NOT NULL,
  cod_guia              BIGINT        NOT NULL,
  cod_guia_rechazada    BIGINT        NOT NULL,
  numero_guia_rechazada INT           NOT NULL,
  tipo_guia             VARCHAR(20)   NOT NULL,
  fecha                 DATETIME      NOT NULL,
  motivo                VARCHAR(500)  NULL,
  cod_cliente           INT           NOT NULL,
  cod_punto             INT           NULL,
  CONSTRAINT pk_devolucion PRIMARY KEY (cod_devolucion),
  CONSTRAINT fk_devolucion_cliente FOREIGN KEY (cod_cliente) REFERENCES cliente (cod_cliente),
  CONSTRAINT fk_devolucion_punto FOREIGN KEY (cod_punto) REFERENCES punto_consumo (cod_punto)
);

-- B4: audit log (select SECCION from REGISTRO group by SECCION), base of getRegistro.
CREATE TABLE REGISTRO (
  COD_REGISTRO    BIGINT        NOT NULL AUTO_INCREMENT,
  USUARIO         VARCHAR(50)   NOT NULL,
  NOMBRE_COMPLETO VARCHAR(100)  NULL,
  FECHA           DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  SECCION         VARCHAR(50)   NOT NULL,
  ACCION          VARCHAR(50)   NOT NULL,
  CODIGO          VARCHAR(50)   NULL,
  VALOR_ANTIGUO   VARCHAR(2000) NULL,
  VALOR_NUEVO     VARCHAR(2000) NULL,
  CONSTRAINT pk_registro PRIMARY KEY (COD_REGISTRO)
);

CREATE TABLE parametro (
  cod_parametro  INT             NOT NULL,
  parametro      VARCHAR(100)    NOT NULL,
  valor_numerico DECIMAL(18,4)   NULL,
  valor_texto    VARCHAR(200)    NULL,
  valor_fecha    DATETIME        NULL,
  valor_logico   TINYINT(1)      NULL,
  CONSTRAINT pk_parametro PRIMARY KEY (cod_parametro),
  CONSTRAINT uq_parametro UNIQUE (parametro)
);
