-- Database TalteTec: the nine stored procedures and the function the program calls
-- (shared/db-objects.md section 2, P1-P9 and F1).
--
-- How the stand-in calls them: RPC calls by name (setPedido, dbo.setGramajesCliente, ...) become
-- CALL proc(...) with each client @NAME matched to the parameter named p_NAME; the text commands
-- "exec dbo.setPermisos @codCL,@permiso,@opcion", "exec dbo.setProductoNOCC @codP,@codC,@prod,@pre,@op"
-- and "exec dbo.setUnidadMedida ..." are positional, so there the order of the parameters is what
-- counts. Every parameter is named p_<name as the program sends it> so it never shadows a column.
--
-- Errors: a duplicate key (1062) reaches the program as 2627, which the callers turn into
-- "... ya existe!".
-- NULL codes (cod_punto NULL = "Entrega a Empresa") are matched with <=>.
-- The procedures never commit: the program runs them inside its own transaction.
SET NAMES utf8mb4;
USE TalteTec;

DELIMITER //

-- ---------------------------------------------------------------------------------------------
-- P1. exec dbo.setPermisos @codCL, @permiso, @opcion     (BD_Util.setPermiso)
-- Insertar gives the client the permission named @permiso (2627 "El permiso ya existe!" when the
-- client already holds it); Eliminar or Anular takes it away.
-- ---------------------------------------------------------------------------------------------
CREATE PROCEDURE setPermisos (
  IN p_codCL   INT,
  IN p_permiso VARCHAR(100),
  IN p_opcion  VARCHAR(20))
BEGIN
  DECLARE v_cod INT;

  SET v_cod = (SELECT COD_PERMISO FROM PERMISOS WHERE PERMISO = TRIM(p_permiso));
  IF p_opcion = 'Insertar' THEN
    INSERT INTO permiso_cliente (cod_cliente, cod_permiso) VALUES (p_codCL, v_cod);
  ELSEIF p_opcion IN ('Eliminar', 'Anular') THEN
    DELETE FROM permiso_cliente WHERE cod_cliente = p_codCL AND cod_permiso = v_cod;
  END IF;
END //

-- ---------------------------------------------------------------------------------------------
-- P2. dbo.setGramajesCliente (RPC, named)                 (BD_Cliente.setGramajesCliente)
-- Upserts one portion size. The caller's DELETE does not match rows with a NULL point (it runs
-- without "set ansi_nulls off"), so an insert would collide: hence the upsert (anomaly 8).
-- ---------------------------------------------------------------------------------------------
CREATE PROCEDURE setGramajesCliente (
  IN p_COD_CLIENTE       INT,
  IN p_COD_PUNTO         INT,
  IN p_COD_PRODUCTO      INT,
  IN p_CANTIDAD          DECIMAL(10,2),
  IN p_UNIDAD_MEDIDA     VARCHAR(20),
  IN p_FIJAR_PESO_RACION TINYINT(1))
BEGIN
  INSERT INTO gramaje_cliente (cod_cliente, cod_punto, cod_producto, cantidad, unidad_medida, fijar_peso_racion)
  VALUES (p_COD_CLIENTE, p_COD_PUNTO, p_COD_PRODUCTO, p_CANTIDAD, NULLIF(p_UNIDAD_MEDIDA, ''),
          IFNULL(p_FIJAR_PESO_RACION, 0))
  ON DUPLICATE KEY UPDATE cantidad          = VALUES(cantidad),
                          unidad_medida     = VALUES(unidad_medida),
                          fijar_peso_racion = VALUES(fijar_peso_racion);
END //

-- ---------------------------------------------------------------------------------------------
-- P3. setMinutaCliente (RPC, named)                       (BD_Minuta.setMinuta)
-- Returns the menu's code as the first column of its only result set.
-- Insertar: new menu (2627 when the client already has one for that point, month and year).
-- Actualizar: the menu of that client, point, month and year, created when missing; the caller
-- then deletes its lines and inserts them again.
-- ---------------------------------------------------------------------------------------------
CREATE PROCEDURE setMinutaCliente (
  IN p_COD_MINUTA  INT,
  IN p_COD_PUNTO   INT,
  IN p_COD_CLIENTE INT,
  IN p_MES         SMALLINT,
  IN p_ANIO        SMALLINT,
  IN p_VIGENTE     TINYINT(1),
  IN p_opcion      VARCHAR(20))
BEGIN
  DECLARE v_cod INT;

  IF p_opcion = 'Actualizar' THEN
    SET v_cod = (SELECT cod_minuta FROM minuta_cliente
                  WHERE cod_cliente = p_COD_CLIENTE AND cod_punto <=> p_COD_PUNTO
                    AND mes = p_MES AND anio = p_ANIO);
  END IF;
  IF v_cod IS NULL THEN
    INSERT INTO minuta_cliente (cod_cliente, cod_punto, mes, anio, vigente)
    VALUES (p_COD_CLIENTE, p_COD_PUNTO, p_MES, p_ANIO, IFNULL(p_VIGENTE, 1));
    SET v_cod = LAST_INSERT_ID();
  ELSE
    UPDATE minuta_cliente SET vigente = IFNULL(p_VIGENTE, vigente) WHERE cod_minuta = v_cod;
  END IF;

  SELECT v_cod AS [Código Minuta];
END //

-- ---------------------------------------------------------------------------------------------
-- P4. setDetalleMinutaCliente (RPC, named), once per menu line   (BD_Minuta.setMinuta)
-- ---------------------------------------------------------------------------------------------
CREATE PROCEDURE setDetalleMinutaCliente (
  IN p_COD_MINUTA        INT,
  IN p_COD_PRODUCTO      INT,
  IN p_PRODUCTO          VARCHAR(200),
  IN p_FECHA_CONSUMO     DATETIME,
  IN p_TIPO_PLATO        VARCHAR(20),
  IN p_ALTERNATIVA       SMALLINT,
  IN p_PESO_RACION       DECIMAL(10,2),
  IN p_CANTIDAD_RACIONES DECIMAL(10,1),
  IN p_PRECIO_GRANEL     DECIMAL(10,2),
  IN p_TIPO_FORMATO      VARCHAR(50))
BEGIN
  INSERT INTO detalle_minuta_cliente (cod_minuta, cod_producto, producto, fecha_consumo, tipo_plato,
                                      alternativa, peso_racion, cantidad_raciones, precio_granel, tipo_formato)
  VALUES (p_COD_MINUTA, p_COD_PRODUCTO, p_PRODUCTO, p_FECHA_CONSUMO, p_TIPO_PLATO,
          p_ALTERNATIVA, p_PESO_RACION, p_CANTIDAD_RACIONES, p_PRECIO_GRANEL, p_TIPO_FORMATO);
END //

-- ---------------------------------------------------------------------------------------------
-- P5. setPedido (RPC, named), once per distinct (week, month, year) of the grid  (BD_Pedido.setPedido)
-- @COD_PEDIDO always arrives NULL, so the order is found by client, point, week, month and year.
-- Insertar: new order header (2627 "El pedido ya existe!" when that order exists).
-- Actualizar: the existing order (created when missing) loses its lines; setDetallePedido then
-- inserts the grid's lines again.
-- ---------------------------------------------------------------------------------------------
CREATE PROCEDURE setPedido (
  IN p_COD_PEDIDO  BIGINT,
  IN p_COD_CLIENTE INT,
  IN p_COD_PUNTO   INT,
  IN p_SEMANA      SMALLINT,
  IN p_MES         SMALLINT,
  IN p_ANIO        SMALLINT,
  IN p_opcion      VARCHAR(20))
BEGIN
  DECLARE v_cod BIGINT;

  IF p_opcion = 'Actualizar' THEN
    SET v_cod = (SELECT cod_pedido FROM pedido
                  WHERE cod_cliente = p_COD_CLIENTE AND cod_punto <=> p_COD_PUNTO
                    AND semana <=> p_SEMANA AND mes = p_MES AND anio = p_ANIO);
  END IF;
  IF v_cod IS NULL THEN
    INSERT INTO pedido (cod_cliente, cod_punto, semana, mes, anio, vigente, cerrado)
    VALUES (p_COD_CLIENTE, p_COD_PUNTO, p_SEMANA, p_MES, p_ANIO, 1, 0);
  ELSE
    DELETE FROM detalle_pedido WHERE cod_pedido = v_cod;
  END IF;
END //

-- ---------------------------------------------------------------------------------------------
-- P6. setDetallePedido (RPC, named), once per grid line   (BD_Pedido.setPedido)
-- No order code is passed: the order is the client's and point's one of the week, month and year
-- of the consumption date, as the program numbers weeks (Monday first, first week with four days,
-- counted within the date's own year: WEEK(d, 3), except that late-December days ISO gives to
-- week 1 keep counting on from the year's last week).
-- ---------------------------------------------------------------------------------------------
CREATE PROCEDURE setDetallePedido (
  IN p_COD_FORMATO    INT,
  IN p_COD_CLIENTE    INT,
  IN p_COD_PUNTO      INT,
  IN p_CANTIDAD       DECIMAL(10,2),
  IN p_FECHA_CONSUMO  DATETIME,
  IN p_FECHA_DESPACHO DATETIME,
  IN p_PRECIO_LISTA   DECIMAL(10,2))
BEGIN
  DECLARE v_cod BIGINT;

  SET v_cod = (SELECT cod_pedido FROM pedido
                WHERE cod_cliente = p_COD_CLIENTE AND cod_punto <=> p_COD_PUNTO
                  AND mes = MONTH(p_FECHA_CONSUMO) AND anio = YEAR(p_FECHA_CONSUMO)
                  AND semana = IF(YEARWEEK(p_FECHA_CONSUMO, 3) DIV 100 > YEAR(p_FECHA_CONSUMO),
                                  WEEK(DATE_SUB(p_FECHA_CONSUMO, INTERVAL 7 DAY), 3) + 1,
                                  WEEK(p_FECHA_CONSUMO, 3)));

  -- production is planned the day before dispatch
  INSERT INTO detalle_pedido (cod_pedido, cod_formato, cantidad, fecha_consumo, fecha_despacho,
                              fecha_produccion, precio_lista, vigente)
  VALUES (v_cod, p_COD_FORMATO, p_CANTIDAD, p_FECHA_CONSUMO, p_FECHA_DESPACHO,
          DATE_SUB(p_FECHA_DESPACHO, INTERVAL 1 DAY), p_PRECIO_LISTA, 1);
END //

-- ---------------------------------------------------------------------------------------------
-- P7. setFormatoPreferido (RPC, named), once per format of a product  (BD_Producto.setFormatoPreferido)
-- Marking a format as preferred unmarks the product's other formats for that client and point;
-- unmarking deletes the preference. With @TODOS_PUNTOCONSUMO the same is done for every point of
-- the client in force as well.
-- ---------------------------------------------------------------------------------------------
CREATE PROCEDURE setFormatoPreferido (
  IN p_COD_CLIENTE        INT,
  IN p_COD_PUNTO          INT,
  IN p_COD_FORMATO        INT,
  IN p_FORMATO_PREFERIDO  TINYINT(1),
  IN p_TODOS_PUNTOCONSUMO TINYINT(1))
BEGIN
  DECLARE v_producto INT;
  DECLARE v_todos    TINYINT(1);

  SET v_producto = (SELECT cod_producto FROM formato WHERE cod_formato = p_COD_FORMATO);
  SET v_todos = IFNULL(p_TODOS_PUNTOCONSUMO, 0);

  IF IFNULL(p_FORMATO_PREFERIDO, 0) = 1 THEN
    -- only one preferred format per product, client and point
    DELETE FROM formato_preferido
     WHERE cod_cliente = p_COD_CLIENTE
       AND (punto_clave = IFNULL(p_COD_PUNTO, 0)
            OR (v_todos = 1 AND cod_punto IN (SELECT pc.cod_punto FROM punto_consumo pc
                                               WHERE pc.cod_cliente = p_COD_CLIENTE AND pc.vigente = 1)))
       AND cod_formato IN (SELECT f.cod_formato FROM formato f
                            WHERE f.cod_producto = v_producto AND f.cod_formato <> p_COD_FORMATO);
    INSERT INTO formato_preferido (cod_cliente, cod_punto, cod_formato, preferido)
    VALUES (p_COD_CLIENTE, p_COD_PUNTO, p_COD_FORMATO, 1)
    ON DUPLICATE KEY UPDATE preferido = 1;
    IF v_todos = 1 THEN
      INSERT INTO formato_preferido (cod_cliente, cod_punto, cod_formato, preferido)
      SELECT pc.cod_cliente, pc.cod_punto, p_COD_FORMATO, 1
        FROM punto_consumo pc
       WHERE pc.cod_cliente = p_COD_CLIENTE AND pc.vigente = 1 AND NOT (pc.cod_punto <=> p_COD_PUNTO)
      ON DUPLICATE KEY UPDATE preferido = 1;
    END IF;
  ELSE
    DELETE FROM formato_preferido
     WHERE cod_cliente = p_COD_CLIENTE
       AND cod_formato = p_COD_FORMATO
       AND (punto_clave = IFNULL(p_COD_PUNTO, 0)
            OR (v_todos = 1 AND cod_punto IN (SELECT pc.cod_punto FROM punto_consumo pc
                                               WHERE pc.cod_cliente = p_COD_CLIENTE AND pc.vigente = 1)));
  END IF;
END //

-- ---------------------------------------------------------------------------------------------
-- P8. exec dbo.setProductoNOCC @codP, @codC, @prod, @pre, @op   (BD_Producto.setProductoNOCC)
-- The client's own products: Insertar (new code when @codP is NULL), Actualizar (name and price),
-- Eliminar / Anular (delete). The caller swallows every error.
-- ---------------------------------------------------------------------------------------------
CREATE PROCEDURE setProductoNOCC (
  IN p_codP BIGINT,
  IN p_codC INT,
  IN p_prod VARCHAR(200),
  IN p_pre  DECIMAL(10,2),
  IN p_op   VARCHAR(20))
BEGIN
  IF p_op = 'Insertar' THEN
    INSERT INTO producto_nocc (cod_producto_nocc, cod_cliente, producto_nocc, precio_granel, fecha)
    VALUES (p_codP, p_codC, TRIM(p_prod), p_pre, NOW());
  ELSEIF p_op = 'Actualizar' THEN
    UPDATE producto_nocc SET producto_nocc = TRIM(p_prod), precio_granel = p_pre, fecha = NOW()
     WHERE cod_producto_nocc = p_codP AND cod_cliente = p_codC;
  ELSEIF p_op IN ('Eliminar', 'Anular') THEN
    DELETE FROM producto_nocc WHERE cod_producto_nocc = p_codP AND cod_cliente = p_codC;
  END IF;
END //

-- ---------------------------------------------------------------------------------------------
-- P9. exec dbo.setUnidadMedida @unidad, @descripcion|null, null|@hasta, null|@operando,
--                              null|@factor, @opcion      (BD_UnidadMedida.setUnidadMedida)
-- @opcion is the text 'Unidad Medida' (insert or update a unit and its description) or
-- 'Conversion' (insert or update the conversion @unidad → @hasta: Hasta = Desde <operando> factor).
-- Obj_UnidadMedida sends texts with their quotes doubled (a''b), an empty description as the text
-- 'null', and the factor as text with a '.' decimal point (anomaly 9).
-- ---------------------------------------------------------------------------------------------
CREATE PROCEDURE setUnidadMedida (
  IN p_unidad      VARCHAR(50),
  IN p_descripcion VARCHAR(120),
  IN p_hasta       VARCHAR(50),
  IN p_operando    VARCHAR(5),
  IN p_factor      DECIMAL(17,5),
  IN p_opcion      VARCHAR(20))
BEGIN
  IF p_opcion = 'Unidad Medida' THEN
    INSERT INTO unidad_medida (unidad_medida, descripcion)
    VALUES (REPLACE(p_unidad, '''''', ''''), REPLACE(NULLIF(p_descripcion, 'null'), '''''', ''''))
    ON DUPLICATE KEY UPDATE descripcion = VALUES(descripcion);
  ELSEIF p_opcion = 'Conversion' THEN
    INSERT INTO conversion (unidad_medida, uni_unidad_medida, operando, factor)
    VALUES (REPLACE(p_unidad, '''''', ''''), REPLACE(p_hasta, '''''', ''''), p_operando, p_factor)
    ON DUPLICATE KEY UPDATE operando = VALUES(operando), factor = VALUES(factor);
  END IF;
END //

-- ---------------------------------------------------------------------------------------------
-- F1. select dbo.getPrecioGranel(@codP, @codF, null, null, null)   (BD_Producto.getPrecioGranel)
-- Bulk price per kilo of a product, or of one of its formats: the format's Precio Lista Granel,
-- else its Precio Lista divided by its size in kilos (through the conversion table), else the
-- product's own bulk price. Arguments 3-5 are optional: a client code applies that client's
-- Factor Precio; the point and the date are accepted and not used (every price is current).
-- ---------------------------------------------------------------------------------------------
CREATE FUNCTION getPrecioGranel (
  p_codP     INT,
  p_codF     INT,
  p_codC     INT,
  p_codPunto INT,
  p_fecha    DATETIME)
RETURNS DECIMAL(10,2)
READS SQL DATA
BEGIN
  DECLARE v_precio   DECIMAL(14,4);
  DECLARE v_lista    DECIMAL(10,2);
  DECLARE v_tamano   DECIMAL(10,2);
  DECLARE v_unidad   VARCHAR(20);
  DECLARE v_operando CHAR(1);
  DECLARE v_factor   DECIMAL(17,5);
  DECLARE v_kilos    DECIMAL(20,6);
  DECLARE v_producto INT;

  SET v_producto = p_codP;
  IF p_codF IS NOT NULL THEN
    SET v_precio   = (SELECT precio_lista_granel FROM formato WHERE cod_formato = p_codF);
    SET v_lista    = (SELECT precio_lista FROM formato WHERE cod_formato = p_codF);
    SET v_tamano   = (SELECT tamano FROM formato WHERE cod_formato = p_codF);
    SET v_unidad   = (SELECT unidad_medida FROM formato WHERE cod_formato = p_codF);
    IF v_producto IS NULL THEN
      SET v_producto = (SELECT cod_producto FROM formato WHERE cod_formato = p_codF);
    END IF;
    IF v_precio IS NULL AND v_lista IS NOT NULL AND v_tamano > 0 THEN
      IF v_unidad = 'kg' THEN
        SET v_kilos = v_tamano;
      ELSE
        SET v_operando = (SELECT operando FROM conversion WHERE unidad_medida = v_unidad AND uni_unidad_medida = 'kg');
        SET v_factor   = (SELECT factor FROM conversion WHERE unidad_medida = v_unidad AND uni_unidad_medida = 'kg');
        IF v_operando = '*' THEN
          SET v_kilos = v_tamano * v_factor;
        ELSEIF v_operando = '/' THEN
          SET v_kilos = v_tamano / v_factor;
        END IF;
      END IF;
      IF v_kilos > 0 THEN
        SET v_precio = v_lista / v_kilos;
      END IF;
    END IF;
  END IF;
  IF v_precio IS NULL THEN
    SET v_precio = (SELECT precio_granel FROM producto WHERE cod_producto = v_producto);
  END IF;
  IF p_codC IS NOT NULL THEN
    SET v_precio = v_precio * IFNULL((SELECT factor_precio FROM cliente WHERE cod_cliente = p_codC), 1);
  END IF;
  RETURN ROUND(v_precio, 2);
END //

DELIMITER ;
