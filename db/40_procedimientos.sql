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
-- "... ya existe!"; a procedure's own refusal is SIGNAL SQLSTATE '45000', which reaches the program
-- as 50000 with the message text (setGramajesCliente and setFormatoPreferido show it as is).
-- NULL codes (cod_punto NULL = "Entrega a Empresa") are matched with <=>.
-- The procedures never commit: the program runs them inside its own transaction.
SET NAMES utf8mb4;
USE TalteTec;

DELIMITER //

-- ---------------------------------------------------------------------------------------------
-- P1. exec dbo.setPermisos @codCL, @permiso, @opcion     (BD_Util.setPermiso)
-- With a client: Insertar gives the client the permission named @permiso (2627 "El permiso ya
-- existe!" when the client already holds it), Actualizar gives it without that error, Eliminar or
-- Anular takes it away. Without a client (@codCL NULL) it works on the permission list PERMISOS
-- itself: Insertar creates the permission (2627 when the name exists), Actualizar puts it back in
-- force, Eliminar or Anular takes it out of force.
-- ---------------------------------------------------------------------------------------------
CREATE PROCEDURE setPermisos (
  IN p_codCL   INT,
  IN p_permiso VARCHAR(100),
  IN p_opcion  VARCHAR(20))
BEGIN
  DECLARE v_permiso VARCHAR(100);
  DECLARE v_cod     INT;
  DECLARE v_msg     VARCHAR(200);

  SET v_permiso = TRIM(p_permiso);
  IF v_permiso IS NULL OR v_permiso = '' THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Debe indicar el permiso';
  END IF;
  SET v_cod = (SELECT COD_PERMISO FROM PERMISOS WHERE PERMISO = v_permiso);

  IF p_codCL IS NULL THEN
    IF p_opcion = 'Insertar' THEN
      SET v_cod = (SELECT IFNULL(MAX(COD_PERMISO), 0) + 1 FROM PERMISOS);
      INSERT INTO PERMISOS (COD_PERMISO, PERMISO, VIGENTE) VALUES (v_cod, v_permiso, 1);
    ELSEIF p_opcion IN ('Actualizar', 'Eliminar', 'Anular') THEN
      IF v_cod IS NULL THEN
        SET v_msg = CONCAT('El permiso "', v_permiso, '" no existe');
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
      END IF;
      UPDATE PERMISOS SET VIGENTE = CASE WHEN p_opcion = 'Actualizar' THEN 1 ELSE 0 END
       WHERE COD_PERMISO = v_cod;
    ELSE
      SET v_msg = CONCAT('Opción no válida para permisos: ', IFNULL(p_opcion, 'null'));
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
    END IF;
  ELSE
    IF NOT EXISTS (SELECT 1 FROM cliente WHERE cod_cliente = p_codCL) THEN
      SET v_msg = CONCAT('El cliente ', p_codCL, ' no existe');
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
    END IF;
    IF v_cod IS NULL THEN
      SET v_msg = CONCAT('El permiso "', v_permiso, '" no existe');
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
    END IF;
    IF p_opcion = 'Insertar' THEN
      INSERT INTO permiso_cliente (cod_cliente, cod_permiso) VALUES (p_codCL, v_cod);
    ELSEIF p_opcion = 'Actualizar' THEN
      INSERT INTO permiso_cliente (cod_cliente, cod_permiso) VALUES (p_codCL, v_cod)
        ON DUPLICATE KEY UPDATE cod_permiso = cod_permiso;
    ELSEIF p_opcion IN ('Eliminar', 'Anular') THEN
      DELETE FROM permiso_cliente WHERE cod_cliente = p_codCL AND cod_permiso = v_cod;
    ELSE
      SET v_msg = CONCAT('Opción no válida para permisos: ', IFNULL(p_opcion, 'null'));
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
    END IF;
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
  DECLARE v_msg VARCHAR(200);

  IF NOT EXISTS (SELECT 1 FROM cliente WHERE cod_cliente = p_COD_CLIENTE) THEN
    SET v_msg = CONCAT('El cliente ', IFNULL(p_COD_CLIENTE, 'null'), ' no existe');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  IF p_COD_PUNTO IS NOT NULL AND NOT EXISTS (SELECT 1 FROM punto_consumo
                                              WHERE cod_punto = p_COD_PUNTO AND cod_cliente = p_COD_CLIENTE) THEN
    SET v_msg = CONCAT('El punto de consumo ', p_COD_PUNTO, ' no pertenece al cliente ', p_COD_CLIENTE);
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  IF NOT EXISTS (SELECT 1 FROM producto WHERE cod_producto = p_COD_PRODUCTO) THEN
    SET v_msg = CONCAT('El producto ', IFNULL(p_COD_PRODUCTO, 'null'), ' no existe');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  IF p_CANTIDAD < 0 THEN
    SET v_msg = CONCAT('El gramaje del producto ', p_COD_PRODUCTO, ' no puede ser negativo');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  IF p_UNIDAD_MEDIDA IS NOT NULL AND p_UNIDAD_MEDIDA <> ''
     AND NOT EXISTS (SELECT 1 FROM unidad_medida WHERE unidad_medida = p_UNIDAD_MEDIDA) THEN
    SET v_msg = CONCAT('La unidad de medida "', p_UNIDAD_MEDIDA, '" no existe');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;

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
-- Actualizar: the menu @COD_MINUTA, or the one of that client, point, month and year, created when
-- missing; the caller then deletes its lines and inserts them again.
-- Eliminar / Anular: deletes the menu and its lines (call it with no lines to re-insert).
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
  DECLARE v_msg VARCHAR(200);

  IF NOT EXISTS (SELECT 1 FROM cliente WHERE cod_cliente = p_COD_CLIENTE) THEN
    SET v_msg = CONCAT('El cliente ', IFNULL(p_COD_CLIENTE, 'null'), ' no existe');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  IF p_COD_PUNTO IS NOT NULL AND NOT EXISTS (SELECT 1 FROM punto_consumo
                                              WHERE cod_punto = p_COD_PUNTO AND cod_cliente = p_COD_CLIENTE) THEN
    SET v_msg = CONCAT('El punto de consumo ', p_COD_PUNTO, ' no pertenece al cliente ', p_COD_CLIENTE);
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  IF p_MES IS NULL OR p_MES NOT BETWEEN 1 AND 12 OR p_ANIO IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'El mes y el año de la minuta no son válidos';
  END IF;

  IF p_COD_MINUTA IS NOT NULL THEN
    SET v_cod = (SELECT cod_minuta FROM minuta_cliente
                  WHERE cod_minuta = p_COD_MINUTA AND cod_cliente = p_COD_CLIENTE);
  END IF;
  IF v_cod IS NULL AND p_opcion <> 'Insertar' THEN
    SET v_cod = (SELECT cod_minuta FROM minuta_cliente
                  WHERE cod_cliente = p_COD_CLIENTE AND cod_punto <=> p_COD_PUNTO
                    AND mes = p_MES AND anio = p_ANIO);
  END IF;

  IF p_opcion = 'Insertar' THEN
    INSERT INTO minuta_cliente (cod_cliente, cod_punto, mes, anio, vigente)
    VALUES (p_COD_CLIENTE, p_COD_PUNTO, p_MES, p_ANIO, IFNULL(p_VIGENTE, 1));
    SET v_cod = LAST_INSERT_ID();
  ELSEIF p_opcion = 'Actualizar' THEN
    IF v_cod IS NULL THEN
      INSERT INTO minuta_cliente (cod_cliente, cod_punto, mes, anio, vigente)
      VALUES (p_COD_CLIENTE, p_COD_PUNTO, p_MES, p_ANIO, IFNULL(p_VIGENTE, 1));
      SET v_cod = LAST_INSERT_ID();
    ELSE
      UPDATE minuta_cliente
         SET cod_punto = p_COD_PUNTO, mes = p_MES, anio = p_ANIO, vigente = IFNULL(p_VIGENTE, vigente)
       WHERE cod_minuta = v_cod;
    END IF;
  ELSEIF p_opcion IN ('Eliminar', 'Anular') THEN
    IF v_cod IS NULL THEN
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'La minuta no existe';
    END IF;
    DELETE FROM detalle_minuta_cliente WHERE cod_minuta = v_cod;
    DELETE FROM minuta_cliente WHERE cod_minuta = v_cod;
  ELSE
    SET v_msg = CONCAT('Opción no válida para la minuta: ', IFNULL(p_opcion, 'null'));
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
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
  DECLARE v_producto VARCHAR(200);
  DECLARE v_msg      VARCHAR(200);

  IF NOT EXISTS (SELECT 1 FROM minuta_cliente WHERE cod_minuta = p_COD_MINUTA) THEN
    SET v_msg = CONCAT('La minuta ', IFNULL(p_COD_MINUTA, 'null'), ' no existe');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  IF p_FECHA_CONSUMO IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Falta la fecha de consumo de una línea de la minuta';
  END IF;

  SET v_producto = NULLIF(TRIM(p_PRODUCTO), '');
  IF v_producto IS NULL THEN
    SET v_producto = (SELECT descripcion FROM producto WHERE cod_producto = p_COD_PRODUCTO);
  END IF;
  IF v_producto IS NULL THEN
    SET v_producto = (SELECT producto_nocc FROM producto_nocc WHERE cod_producto_nocc = p_COD_PRODUCTO);
  END IF;

  INSERT INTO detalle_minuta_cliente (cod_minuta, cod_producto, producto, fecha_consumo, tipo_plato,
                                      alternativa, peso_racion, cantidad_raciones, precio_granel, tipo_formato)
  VALUES (p_COD_MINUTA, p_COD_PRODUCTO, IFNULL(v_producto, ''), p_FECHA_CONSUMO, IFNULL(p_TIPO_PLATO, ''),
          IFNULL(p_ALTERNATIVA, 1), IFNULL(p_PESO_RACION, 0), IFNULL(p_CANTIDAD_RACIONES, 0),
          p_PRECIO_GRANEL, IFNULL(NULLIF(p_TIPO_FORMATO, ''), 'Bolsa'));
END //

-- ---------------------------------------------------------------------------------------------
-- P5. setPedido (RPC, named), once per distinct (week, month, year) of the grid  (BD_Pedido.setPedido)
-- @COD_PEDIDO always arrives NULL, so the order is found by client, point, week, month and year.
-- Insertar: new order header (2627 "El pedido ya existe!" when that order exists).
-- Actualizar: the existing order (created when missing) loses its lines; setDetallePedido then
-- inserts the grid's lines again.
-- Eliminar / Anular: deletes the order and its lines.
-- A closed order (cerrado, already taken by production) cannot be changed or deleted.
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
  DECLARE v_cod     BIGINT;
  DECLARE v_cerrado TINYINT(1);
  DECLARE v_msg     VARCHAR(200);

  IF NOT EXISTS (SELECT 1 FROM cliente WHERE cod_cliente = p_COD_CLIENTE) THEN
    SET v_msg = CONCAT('El cliente ', IFNULL(p_COD_CLIENTE, 'null'), ' no existe');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  IF p_COD_PUNTO IS NOT NULL AND NOT EXISTS (SELECT 1 FROM punto_consumo
                                              WHERE cod_punto = p_COD_PUNTO AND cod_cliente = p_COD_CLIENTE) THEN
    SET v_msg = CONCAT('El punto de consumo ', p_COD_PUNTO, ' no pertenece al cliente ', p_COD_CLIENTE);
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  IF p_MES IS NULL OR p_MES NOT BETWEEN 1 AND 12 OR p_ANIO IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'El mes y el año del pedido no son válidos';
  END IF;

  IF p_COD_PEDIDO IS NOT NULL THEN
    SET v_cod = (SELECT cod_pedido FROM pedido WHERE cod_pedido = p_COD_PEDIDO AND cod_cliente = p_COD_CLIENTE);
  ELSE
    SET v_cod = (SELECT cod_pedido FROM pedido
                  WHERE cod_cliente = p_COD_CLIENTE AND cod_punto <=> p_COD_PUNTO
                    AND semana <=> p_SEMANA AND mes = p_MES AND anio = p_ANIO);
  END IF;
  SET v_cerrado = (SELECT cerrado FROM pedido WHERE cod_pedido = v_cod);

  IF p_opcion = 'Insertar' THEN
    INSERT INTO pedido (cod_cliente, cod_punto, semana, mes, anio, vigente, cerrado)
    VALUES (p_COD_CLIENTE, p_COD_PUNTO, p_SEMANA, p_MES, p_ANIO, 1, 0);
  ELSEIF p_opcion = 'Actualizar' THEN
    IF v_cod IS NULL THEN
      INSERT INTO pedido (cod_cliente, cod_punto, semana, mes, anio, vigente, cerrado)
      VALUES (p_COD_CLIENTE, p_COD_PUNTO, p_SEMANA, p_MES, p_ANIO, 1, 0);
    ELSE
      IF v_cerrado = 1 THEN
        SET v_msg = CONCAT('El pedido de la semana ', IFNULL(p_SEMANA, '-'), ' ya está cerrado y no se puede modificar');
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
      END IF;
      DELETE FROM detalle_pedido WHERE cod_pedido = v_cod;
      UPDATE pedido SET vigente = 1, fecha_pedido = NOW() WHERE cod_pedido = v_cod;
    END IF;
  ELSEIF p_opcion IN ('Eliminar', 'Anular') THEN
    IF v_cod IS NULL THEN
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'El pedido no existe';
    END IF;
    IF v_cerrado = 1 THEN
      SET v_msg = CONCAT('El pedido de la semana ', IFNULL(p_SEMANA, '-'), ' ya está cerrado y no se puede eliminar');
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
    END IF;
    DELETE FROM detalle_pedido WHERE cod_pedido = v_cod;
    DELETE FROM pedido WHERE cod_pedido = v_cod;
  ELSE
    SET v_msg = CONCAT('Opción no válida para el pedido: ', IFNULL(p_opcion, 'null'));
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
END //

-- ---------------------------------------------------------------------------------------------
-- P6. setDetallePedido (RPC, named), once per grid line   (BD_Pedido.setPedido)
-- No order code is passed: the order is the client's and point's one whose week is the week of
-- the consumption date. The week is the one the program shows (Monday first, first week with four
-- days, i.e. ISO: WEEK(d, 3)); a Sunday-first week (WEEK(d, 6)) and the dispatch date are also
-- accepted. Among several candidates (a week split over two months) the one whose month and year
-- are those of the consumption date wins. Production is planned the day before dispatch.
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
  DECLARE v_cod      BIGINT;
  DECLARE v_fc       DATETIME;
  DECLARE v_fd       DATETIME;
  DECLARE v_precio   DECIMAL(10,2);
  DECLARE v_msg      VARCHAR(200);

  IF p_FECHA_CONSUMO IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Falta la fecha de consumo de una línea del pedido';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM formato WHERE cod_formato = p_COD_FORMATO) THEN
    SET v_msg = CONCAT('El formato ', IFNULL(p_COD_FORMATO, 'null'), ' no existe');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  IF p_CANTIDAD IS NULL OR p_CANTIDAD < 0 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'La cantidad pedida no es válida';
  END IF;

  SET v_fc = p_FECHA_CONSUMO;
  SET v_fd = IFNULL(p_FECHA_DESPACHO, p_FECHA_CONSUMO);

  SET v_cod = (
    SELECT p.cod_pedido
      FROM pedido p
     WHERE p.cod_cliente = p_COD_CLIENTE
       AND p.cod_punto <=> p_COD_PUNTO
       AND (   (p.semana = WEEK(v_fc, 3) AND p.anio IN (YEAR(v_fc), YEARWEEK(v_fc, 3) DIV 100))
            OR (p.semana = WEEK(v_fc, 6) AND p.anio IN (YEAR(v_fc), YEARWEEK(v_fc, 6) DIV 100))
            OR (p.semana = WEEK(v_fd, 3) AND p.anio IN (YEAR(v_fd), YEARWEEK(v_fd, 3) DIV 100))
            OR (p.semana = WEEK(v_fd, 6) AND p.anio IN (YEAR(v_fd), YEARWEEK(v_fd, 6) DIV 100)))
     ORDER BY (p.semana = WEEK(v_fc, 3)) DESC,
              (p.mes = MONTH(v_fc) AND p.anio = YEAR(v_fc)) DESC,
              (p.anio = YEAR(v_fc)) DESC,
              (p.semana = WEEK(v_fc, 6)) DESC,
              (p.mes = MONTH(v_fd)) DESC,
              p.cerrado ASC,
              p.cod_pedido DESC
     LIMIT 1);

  IF v_cod IS NULL THEN
    SET v_msg = CONCAT('No existe el pedido de la semana del ', DATE_FORMAT(v_fc, '%d-%m-%Y'),
                       ' para este cliente y punto de consumo');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  IF (SELECT cerrado FROM pedido WHERE cod_pedido = v_cod) = 1 THEN
    SET v_msg = CONCAT('El pedido de la semana del ', DATE_FORMAT(v_fc, '%d-%m-%Y'), ' ya está cerrado');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;

  SET v_precio = p_PRECIO_LISTA;
  IF v_precio IS NULL THEN   -- e.g. the price column was blanked for a client without "Ver precios"
    SET v_precio = (SELECT ROUND(f.precio_lista * c.factor_precio, 2)
                      FROM formato f, cliente c
                     WHERE f.cod_formato = p_COD_FORMATO AND c.cod_cliente = p_COD_CLIENTE);
  END IF;

  INSERT INTO detalle_pedido (cod_pedido, cod_formato, cantidad, fecha_consumo, fecha_despacho,
                              fecha_produccion, precio_lista, vigente)
  VALUES (v_cod, p_COD_FORMATO, p_CANTIDAD, v_fc, v_fd, DATE_SUB(v_fd, INTERVAL 1 DAY), v_precio, 1);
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
  DECLARE v_vigente  TINYINT(1);
  DECLARE v_todos    TINYINT(1);
  DECLARE v_msg      VARCHAR(200);

  IF NOT EXISTS (SELECT 1 FROM cliente WHERE cod_cliente = p_COD_CLIENTE) THEN
    SET v_msg = CONCAT('El cliente ', IFNULL(p_COD_CLIENTE, 'null'), ' no existe');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  IF p_COD_PUNTO IS NOT NULL AND NOT EXISTS (SELECT 1 FROM punto_consumo
                                              WHERE cod_punto = p_COD_PUNTO AND cod_cliente = p_COD_CLIENTE) THEN
    SET v_msg = CONCAT('El punto de consumo ', p_COD_PUNTO, ' no pertenece al cliente ', p_COD_CLIENTE);
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  SET v_producto = (SELECT cod_producto FROM formato WHERE cod_formato = p_COD_FORMATO);
  SET v_vigente  = (SELECT vigente FROM formato WHERE cod_formato = p_COD_FORMATO);
  IF v_producto IS NULL THEN
    SET v_msg = CONCAT('El formato ', IFNULL(p_COD_FORMATO, 'null'), ' no existe');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;
  SET v_todos = IFNULL(p_TODOS_PUNTOCONSUMO, 0);

  IF IFNULL(p_FORMATO_PREFERIDO, 0) = 1 THEN
    IF v_vigente = 0 THEN
      SET v_msg = CONCAT('El formato ', p_COD_FORMATO, ' no está vigente y no puede ser preferido');
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
    END IF;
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
-- The client's own products. Insertar (new code when @codP is NULL; 2627 when the client already
-- has a product with that name), Actualizar (name and price), Eliminar / Anular (delete).
-- The caller swallows every error.
-- ---------------------------------------------------------------------------------------------
CREATE PROCEDURE setProductoNOCC (
  IN p_codP BIGINT,
  IN p_codC INT,
  IN p_prod VARCHAR(200),
  IN p_pre  DECIMAL(10,2),
  IN p_op   VARCHAR(20))
BEGIN
  DECLARE v_prod VARCHAR(200);
  DECLARE v_msg  VARCHAR(200);

  SET v_prod = NULLIF(TRIM(p_prod), '');
  IF NOT EXISTS (SELECT 1 FROM cliente WHERE cod_cliente = p_codC) THEN
    SET v_msg = CONCAT('El cliente ', IFNULL(p_codC, 'null'), ' no existe');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
  END IF;

  IF p_op = 'Insertar' THEN
    IF v_prod IS NULL THEN
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'El nombre del producto no puede estar vacío';
    END IF;
    IF p_codP IS NULL THEN
      INSERT INTO producto_nocc (cod_cliente, producto_nocc, precio_granel, fecha)
      VALUES (p_codC, v_prod, p_pre, NOW());
    ELSE
      INSERT INTO producto_nocc (cod_producto_nocc, cod_cliente, producto_nocc, precio_granel, fecha)
      VALUES (p_codP, p_codC, v_prod, p_pre, NOW());
    END IF;
  ELSEIF p_op = 'Actualizar' THEN
    IF NOT EXISTS (SELECT 1 FROM producto_nocc WHERE cod_producto_nocc = p_codP AND cod_cliente = p_codC) THEN
      SET v_msg = CONCAT('El producto ', IFNULL(p_codP, 'null'), ' no existe para el cliente ', p_codC);
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
    END IF;
    UPDATE producto_nocc
       SET producto_nocc = IFNULL(v_prod, producto_nocc), precio_granel = p_pre, fecha = NOW()
     WHERE cod_producto_nocc = p_codP AND cod_cliente = p_codC;
  ELSEIF p_op IN ('Eliminar', 'Anular') THEN
    DELETE FROM producto_nocc WHERE cod_producto_nocc = p_codP AND cod_cliente = p_codC;
  ELSE
    SET v_msg = CONCAT('Opción no válida para el producto: ', IFNULL(p_op, 'null'));
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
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
  IN p_factor      VARCHAR(40),
  IN p_opcion      VARCHAR(20))
BEGIN
  DECLARE v_unidad VARCHAR(50);
  DECLARE v_desc   VARCHAR(120);
  DECLARE v_hasta  VARCHAR(50);
  DECLARE v_factor VARCHAR(40);
  DECLARE v_msg    VARCHAR(200);

  SET v_unidad = REPLACE(TRIM(p_unidad), '''''', '''');
  IF v_unidad IS NULL OR v_unidad = '' THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'La unidad de medida no puede estar vacía';
  END IF;
  IF CHAR_LENGTH(v_unidad) > 20 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'La unidad de medida no puede tener más de 20 carácteres';
  END IF;

  IF p_opcion = 'Unidad Medida' THEN
    SET v_desc = TRIM(p_descripcion);
    IF v_desc IS NULL OR v_desc = '' OR v_desc = 'null' THEN
      SET v_desc = NULL;
    ELSE
      SET v_desc = REPLACE(v_desc, '''''', '''');
    END IF;
    IF CHAR_LENGTH(v_desc) > 50 THEN
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'La descripción no puede tener más de 50 carácteres';
    END IF;
    INSERT INTO unidad_medida (unidad_medida, descripcion) VALUES (v_unidad, v_desc)
    ON DUPLICATE KEY UPDATE descripcion = VALUES(descripcion);
  ELSEIF p_opcion IN ('Conversion', 'Conversión') THEN
    SET v_hasta = REPLACE(TRIM(p_hasta), '''''', '''');
    IF NOT EXISTS (SELECT 1 FROM unidad_medida WHERE unidad_medida = v_unidad) THEN
      SET v_msg = CONCAT('La unidad de medida "', v_unidad, '" no existe');
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
    END IF;
    IF v_hasta IS NULL OR NOT EXISTS (SELECT 1 FROM unidad_medida WHERE unidad_medida = v_hasta) THEN
      SET v_msg = CONCAT('La unidad de medida "', IFNULL(v_hasta, 'null'), '" no existe');
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
    END IF;
    IF v_hasta = v_unidad THEN
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Una conversión necesita dos unidades distintas';
    END IF;
    IF p_operando IS NULL OR p_operando NOT IN ('*', '/') THEN
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'El operando debe ser * o /';
    END IF;
    SET v_factor = REPLACE(TRIM(p_factor), ',', '.');
    IF v_factor IS NULL OR v_factor NOT REGEXP '^[0-9]{1,12}([.][0-9]{0,5})?$' OR CAST(v_factor AS DECIMAL(17,5)) = 0 THEN
      SET v_msg = CONCAT('El factor "', IFNULL(p_factor, 'null'), '" no es válido');
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
    END IF;
    INSERT INTO conversion (unidad_medida, uni_unidad_medida, operando, factor)
    VALUES (v_unidad, v_hasta, p_operando, CAST(v_factor AS DECIMAL(17,5)))
    ON DUPLICATE KEY UPDATE operando = VALUES(operando), factor = VALUES(factor);
  ELSE
    SET v_msg = CONCAT('Opción no válida para unidades de medida: ', IFNULL(p_opcion, 'null'));
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_msg;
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
