-- Database TalteTec: the views the program reads (shared/db-objects.md section 1.A), with their
-- columns spelled exactly as the code names them. Flags come straight from TINYINT(1) columns
-- (never through an expression or a UNION, which would lose the (1) the program needs to read a
-- bool), codes are INT/BIGINT.
SET NAMES utf8mb4;
USE TalteTec;

-- A1 (also read as dbo.getClientes with Password by the sign-in)
CREATE VIEW getClientes AS
SELECT c.cod_cliente           AS [Código Cliente],
       c.razon_social          AS [Razón Social],
       c.giro                  AS [Giro],
       c.nombre_fantasia       AS [Nombre Fantasía],
       CONCAT(c.rut, '-', c.dv) AS [Rut],
       c.direccion_facturacion AS [Dirección Facturación],
       c.comuna_facturacion    AS [Comuna Facturación],
       c.ciudad_facturacion    AS [Ciudad Facturación],
       c.telefono              AS [Teléfono],
       c.email                 AS [Email],
       c.factor_precio         AS [Factor Precio],
       c.vigente               AS [Vigente],
       c.password              AS [Password]
  FROM cliente c;

-- A2: one row per contact; a client without contacts gives one row with NULL contact columns.
CREATE VIEW getClienteContacto AS
SELECT c.cod_cliente           AS [Código Cliente],
       c.razon_social          AS [Razón Social],
       c.giro                  AS [Giro],
       c.nombre_fantasia       AS [Nombre Fantasía],
       CONCAT(c.rut, '-', c.dv) AS [Rut],
       c.direccion_facturacion AS [Dirección Facturación],
       c.comuna_facturacion    AS [Comuna Facturación],
       c.ciudad_facturacion    AS [Ciudad Facturación],
       c.telefono              AS [Teléfono],
       c.email                 AS [Email],
       c.factor_precio         AS [Factor Precio],
       c.vigente               AS [Vigente],
       k.cod_contacto          AS [Código Contacto],
       k.nombre                AS [Nombre Contacto],
       k.comuna                AS [Comuna Contacto],
       k.direccion             AS [Dirección Contacto],
       k.email                 AS [Email Contacto],
       k.fax                   AS [Fax Contacto],
       k.telefono1             AS [Teléfono1 Contacto],
       k.telefono2             AS [Teléfono2 Contacto],
       k.vigente               AS [Contacto Vigente]
  FROM cliente c
  LEFT JOIN contacto k ON k.cod_cliente = c.cod_cliente;

-- A3
CREATE VIEW getPuntosConsumo AS
SELECT p.cod_punto       AS [Código Punto],
       p.punto_consumo   AS [Punto Consumo],
       p.direccion       AS [Dirección],
       p.comuna          AS [Comuna],
       p.vigente         AS [Vigente],
       p.cod_cliente     AS [Código Cliente],
       c.nombre_fantasia AS [Cliente],
       c.razon_social    AS [Razón Social Cliente]
  FROM punto_consumo p
  JOIN cliente c ON c.cod_cliente = p.cod_cliente;

-- A4: only permissions in force
CREATE VIEW getPermisosCliente AS
SELECT pc.cod_cliente    AS [Código Cliente],
       c.nombre_fantasia AS [Cliente],
       pc.cod_permiso    AS [Código Permiso],
       p.PERMISO         AS [Permiso]
  FROM permiso_cliente pc
  JOIN cliente c  ON c.cod_cliente = pc.cod_cliente
  JOIN PERMISOS p ON p.COD_PERMISO = pc.cod_permiso
 WHERE p.VIGENTE = 1;

-- A5
CREATE VIEW getGramajes AS
SELECT g.cod_cliente       AS [Código Cliente],
       c.nombre_fantasia   AS [Cliente],
       g.cod_punto         AS [Código Punto],
       pc.punto_consumo    AS [Punto Consumo],
       g.cod_producto      AS [Código Producto],
       p.descripcion       AS [Producto],
       g.cantidad          AS [Cantidad],
       g.unidad_medida     AS [Unidad Medida],
       g.fijar_peso_racion AS [Fijar Peso Ración]
  FROM gramaje_cliente g
  JOIN cliente c   ON c.cod_cliente = g.cod_cliente
  JOIN producto p  ON p.cod_producto = g.cod_producto
  LEFT JOIN punto_consumo pc ON pc.cod_punto = g.cod_punto;

-- A6
CREATE VIEW getProductosTerminados AS
SELECT p.cod_producto      AS [Código Producto],
       p.descripcion       AS [Descripción],
       p.cod_clasificacion AS [Código Clasificación],
       t.clasificacion     AS [Clasificación],
       p.peso_base         AS [Peso Base],
       p.unidad_medida     AS [Unidad Medida],
       p.peso_racion       AS [Peso Ración],
       p.tiempo_coccion    AS [Tiempo Cocción],
       p.batch_turno       AS [Batch x Turno],
       p.tipo_plato        AS [Tipo Plato],
       p.tipo_alternativa  AS [Tipo Alternativa],
       p.tipo_equipo       AS [Tipo Equipo],
       p.impuesto          AS [Impuesto],
       p.costo_producto    AS [Costo Producto],
       p.fecha_costo       AS [Fecha Costo],
       p.fijar_peso_racion AS [Fijar Peso Ración],
       p.precio_granel     AS [Precio Granel],
       p.vigente           AS [Vigente]
  FROM producto p
  JOIN tipo_producto t ON t.cod_clasificacion = p.cod_clasificacion;

-- A7
CREATE VIEW getProductoFormato AS
SELECT f.cod_formato         AS [Código Formato],
       f.cod_producto        AS [Código Producto],
       p.descripcion         AS [Producto],
       f.formato             AS [Formato],
       f.tamano              AS [Tamaño],
       f.unidad_medida       AS [Unidad Medida],
       f.tipo_formato        AS [Tipo Formato],
       f.porciones           AS [Porciones x Envase],
       f.peso_volumetrico    AS [Peso Volumétrico],
       f.peso_bruto          AS [Peso Bruto],
       f.precio_lista        AS [Precio Lista],
       f.precio_lista_granel AS [Precio Lista Granel],
       p.impuesto            AS [Impuesto],
       f.vigente             AS [Vigente]
  FROM formato f
  JOIN producto p ON p.cod_producto = f.cod_producto;

-- A8: every format once with NULL client and point (k.n = 0), plus one row per client/point
-- preference (k.n = 1). GH_Configuracion takes the client's rows first, then the NULL rows of the
-- formats not already taken. Built with a join instead of a UNION so the flags keep TINYINT(1).
CREATE VIEW getFormatoPreferido AS
SELECT f.cod_formato         AS [Código Formato],
       f.cod_producto        AS [Código Producto],
       p.descripcion         AS [Producto],
       fp.cod_cliente        AS [Código Cliente],
       c.nombre_fantasia     AS [Cliente],
       CASE WHEN c.cod_cliente IS NULL THEN NULL ELSE CONCAT(c.rut, '-', c.dv) END AS [Rut Cliente],
       fp.cod_punto          AS [Código Punto],
       pc.punto_consumo      AS [Punto Consumo],
       fp.preferido          AS [Formato Preferido],
       f.formato             AS [Formato],
       f.tamano              AS [Tamaño],
       f.unidad_medida       AS [Unidad Medida],
       f.tipo_formato        AS [Tipo Formato],
       f.precio_lista        AS [Precio Lista],
       f.precio_lista_granel AS [Precio Lista Granel],
       f.vigente             AS [Formato Vigente]
  FROM formato f
  JOIN producto p ON p.cod_producto = f.cod_producto
  CROSS JOIN (SELECT 0 AS n UNION ALL SELECT 1) k
  LEFT JOIN formato_preferido fp ON k.n = 1 AND fp.cod_formato = f.cod_formato
  LEFT JOIN cliente c            ON c.cod_cliente = fp.cod_cliente
  LEFT JOIN punto_consumo pc     ON pc.cod_punto = fp.cod_punto
 WHERE k.n = 0 OR fp.cod_preferido IS NOT NULL;

-- A9
CREATE VIEW getProductoInsumo AS
SELECT i.cod_insumo      AS [Código Insumo],
       i.tipo_producto   AS [Tipo Producto],
       i.insumo          AS [Insumo],
       i.tamano          AS [Tamaño],
       i.unidad_medida   AS [Unidad Medida],
       i.volumen         AS [Volumen],
       i.merma           AS [Merma],
       i.cod_subproducto AS [Código SubProducto],
       s.descripcion     AS [SubProducto],
       i.vigente         AS [Vigente]
  FROM insumo i
  LEFT JOIN producto s ON s.cod_producto = i.cod_subproducto;

-- A10
CREATE VIEW getPrecioInsumo AS
SELECT pi.cod_insumo  AS [Código Insumo],
       i.insumo       AS [Insumo],
       pi.precio      AS [Precio],
       pi.fecha_desde AS [Fecha Desde],
       pi.fecha_hasta AS [Fecha Hasta]
  FROM precio_insumo pi
  JOIN insumo i ON i.cod_insumo = pi.cod_insumo;

-- A11
CREATE VIEW getDetalleTecnico AS
SELECT d.cod_insumo         AS [Código Insumo],
       d.cod_especificacion AS [Código Especificación],
       d.descripcion        AS [Descripción],
       d.unidad_medida      AS [Unidad Medida],
       d.cantidad           AS [Cantidad]
  FROM detalle_tecnico d;

-- A12
CREATE VIEW getTipoProducto AS
SELECT t.cod_clasificacion AS [Código Clasificación],
       t.clasificacion     AS [Clasificación],
       t.descripcion       AS [Descripción],
       t.vigente           AS [Vigente]
  FROM tipo_producto t;

-- A13: products in force that can go into a menu; Precio x Kilo is the bulk price per kilo.
CREATE VIEW getProductosParaMinuta AS
SELECT p.cod_producto     AS [Código Producto],
       p.descripcion      AS [Descripción],
       p.peso_base        AS [Peso Receta],
       p.unidad_medida    AS [Unidad Medida],
       p.tipo_alternativa AS [Tipo Alternativa],
       p.peso_racion      AS [Peso Ración Tipo],
       p.precio_granel    AS [Precio x Kilo]
  FROM producto p
 WHERE p.vigente = 1;

-- A14
CREATE VIEW getProductosNOCC AS
SELECT n.cod_producto_nocc AS [Código Producto NOCC],
       n.cod_cliente       AS [Código Cliente],
       n.producto_nocc     AS [Producto NOCC],
       n.precio_granel     AS [Precio Granel],
       n.fecha             AS [Fecha]
  FROM producto_nocc n;

-- A15 (own orders; not Produccion.getPedidos)
CREATE VIEW getPedidos AS
SELECT p.cod_pedido  AS [Código Pedido],
       p.cod_cliente AS [Código Cliente],
       p.cod_punto   AS [Código Punto],
       p.semana      AS [Semana],
       p.mes         AS [Mes],
       p.anio        AS [Año],
       p.vigente     AS [Vigente],
       p.cerrado     AS [Cerrado]
  FROM pedido p;

-- A16: one row per order line. Vigente is filtered on (BD_Pedido) but not selected.
CREATE VIEW getDetallePedido AS
SELECT p.cod_pedido        AS [Código Pedido],
       p.semana            AS [Semana],
       p.mes               AS [Mes],
       p.anio              AS [Año],
       p.cod_cliente       AS [Código Cliente],
       c.nombre_fantasia   AS [Nombre Fantasía],
       p.cod_punto         AS [Código Punto],
       pc.punto_consumo    AS [Punto Consumo],
       d.cod_formato       AS [Código Formato],
       pr.descripcion      AS [Producto],
       f.formato           AS [Formato],
       f.tamano            AS [Tamaño],
       f.unidad_medida     AS [Unidad Medida],
       d.cantidad          AS [Cantidad],
       d.fecha_consumo     AS [Fecha Consumo],
       d.fecha_despacho    AS [Fecha Despacho],
       d.fecha_produccion  AS [Fecha Producción],
       d.precio_lista      AS [Precio Lista],
       CAST(d.cantidad * d.precio_lista AS DECIMAL(12,2)) AS [Total Neto],
       d.vigente           AS [Vigente],
       pr.cod_producto     AS [Código Producto],
       f.tipo_formato      AS [Tipo Formato],
       p.cerrado           AS [Cerrado]
  FROM pedido p
  JOIN detalle_pedido d  ON d.cod_pedido = p.cod_pedido
  JOIN formato f         ON f.cod_formato = d.cod_formato
  JOIN producto pr       ON pr.cod_producto = f.cod_producto
  JOIN cliente c         ON c.cod_cliente = p.cod_cliente
  LEFT JOIN punto_consumo pc ON pc.cod_punto = p.cod_punto;

-- A17
CREATE VIEW getDevoluciones AS
SELECT d.cod_devolucion        AS [Código Devolución],
       d.cod_guia              AS [Código Guía],
       d.cod_guia_rechazada    AS [Código Guía Rechazada],
       d.numero_guia_rechazada AS [Número Guía Rechazada],
       d.tipo_guia             AS [Tipo Guía],
       d.fecha                 AS [Fecha],
       d.motivo                AS [Motivo],
       d.cod_cliente           AS [Código Cliente],
       d.cod_punto             AS [Código Punto]
  FROM devolucion d;

-- A18 / A19: the menus' lines for bagged (Bolsa) and tray (Bandeja) products. Semana is the ISO
-- week (Monday first, first week with four days) of the consumption date. Peso Ración Fijo is the
-- client's fixed portion (gramaje with Fijar Peso Ración) for the point, else for the client.
-- Total Pedidos is the number of portions on the line.
CREATE VIEW vista_detalle_minuta AS
SELECT m.cod_minuta          AS [Código Minuta],
       WEEK(d.fecha_consumo, 3) AS [Semana],
       m.mes                 AS [Mes],
       m.anio                AS [Año],
       d.cod_producto        AS [Código Producto],
       d.producto            AS [Producto],
       p.peso_base           AS [Peso Receta],
       p.peso_racion         AS [Peso Ración Tipo],
       COALESCE(gp.cantidad, gc.cantidad) AS [Peso Ración Fijo],
       p.unidad_medida       AS [Unidad Medida],
       p.batch_turno         AS [Batch x Turno],
       d.fecha_consumo       AS [Fecha Consumo],
       d.tipo_plato          AS [Tipo Plato],
       d.alternativa         AS [Alternativa],
       IFNULL(p.tipo_alternativa, 'Normal') AS [Tipo Alternativa],
       d.precio_granel       AS [Precio Granel],
       CAST(d.cantidad_raciones AS DECIMAL(10,2)) AS [Total Pedidos],
       d.tipo_formato        AS [Tipo Formato]
  FROM detalle_minuta_cliente d
  JOIN minuta_cliente m ON m.cod_minuta = d.cod_minuta
  LEFT JOIN producto p  ON p.cod_producto = d.cod_producto
  LEFT JOIN gramaje_cliente gp ON gp.cod_cliente = m.cod_cliente AND gp.cod_punto = m.cod_punto
                              AND gp.cod_producto = d.cod_producto AND gp.fijar_peso_racion = 1
  LEFT JOIN gramaje_cliente gc ON gc.cod_cliente = m.cod_cliente AND gc.cod_punto IS NULL
                              AND gc.cod_producto = d.cod_producto AND gc.fijar_peso_racion = 1;

CREATE VIEW getDetalleMinuta AS SELECT * FROM vista_detalle_minuta WHERE [Tipo Formato] = 'Bolsa';

CREATE VIEW getDetalleMinutaBandeja AS SELECT * FROM vista_detalle_minuta WHERE [Tipo Formato] = 'Bandeja';

-- A20: the client's menu lines. Precio Ración = price per kilo × portion in grams / 1000.
CREATE VIEW getDetalleMinutaCliente AS
SELECT m.cod_minuta          AS [Código Minuta],
       m.mes                 AS [Mes],
       m.anio                AS [Año],
       WEEK(d.fecha_consumo, 3) AS [Semana Consumo],
       YEAR(d.fecha_consumo) AS [Año Consumo],
       m.cod_cliente         AS [Código Cliente],
       c.nombre_fantasia     AS [Cliente],
       m.cod_punto           AS [Código Punto],
       pc.punto_consumo      AS [Punto Consumo],
       d.fecha_consumo       AS [Fecha Consumo],
       d.cod_producto        AS [Código Producto],
       d.producto            AS [Producto],
       d.tipo_plato          AS [Tipo Plato],
       d.alternativa         AS [Alternativa],
       d.peso_racion         AS [Peso Ración],
       d.cantidad_raciones   AS [Cantidad Raciones],
       d.precio_granel       AS [Precio Granel],
       CAST(d.precio_granel * d.peso_racion / 1000 AS DECIMAL(10,2)) AS [Precio Ración],
       d.tipo_formato        AS [Tipo Formato],
       COALESCE(gp.cantidad, gc.cantidad) AS [Peso Ración Fijo],
       m.vigente             AS [Vigente]
  FROM detalle_minuta_cliente d
  JOIN minuta_cliente m ON m.cod_minuta = d.cod_minuta
  JOIN cliente c        ON c.cod_cliente = m.cod_cliente
  LEFT JOIN punto_consumo pc ON pc.cod_punto = m.cod_punto
  LEFT JOIN gramaje_cliente gp ON gp.cod_cliente = m.cod_cliente AND gp.cod_punto = m.cod_punto
                              AND gp.cod_producto = d.cod_producto AND gp.fijar_peso_racion = 1
  LEFT JOIN gramaje_cliente gc ON gc.cod_cliente = m.cod_cliente AND gc.cod_punto IS NULL
                              AND gc.cod_producto = d.cod_producto AND gc.fijar_peso_racion = 1;

-- A21: the audit log.
CREATE VIEW getRegistro AS
SELECT r.USUARIO         AS [Nombre Usuario],
       r.NOMBRE_COMPLETO AS [Nombre Completo],
       r.FECHA           AS [Fecha Registro],
       r.SECCION         AS [Sección Afectada],
       r.ACCION          AS [Acción Realizada],
       r.CODIGO          AS [Código],
       r.VALOR_ANTIGUO   AS [Valor Antiguo],
       r.VALOR_NUEVO     AS [Valor Nuevo]
  FROM REGISTRO r;

-- A22
CREATE VIEW getParametros AS
SELECT p.cod_parametro  AS [Código Parámetro],
       p.parametro      AS [Parámetro],
       p.valor_numerico AS [Valor Numérico],
       p.valor_texto    AS [Valor Texto],
       p.valor_fecha    AS [Valor Fecha],
       p.valor_logico   AS [Valor Lógico]
  FROM parametro p;
