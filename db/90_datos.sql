-- Sample data for both databases, enough for every job of shared/PLAN.md ("The jobs").
-- Today in the sample is 2026-12-13 (Sunday of ISO week 50): there are closed orders and invoices
-- in November and December 2026, open orders for weeks 51, 52 and 53 of 2026 and week 2 of 2027,
-- and the December 2026 menu.
--
-- Sample sign-in: database TalteTec, login talte_app / Talte.2026, then
--   client 1 (Casino Los Andes)   password clave1 - permissions 2, 3, 4, 6, 8
--   client 2 (Colegio San Martín) password clave2 - no permission
--   client 3 (Restaurante El Roble, not in force) password clave3
-- Passwords are stored as S_Cifrado.Encriptar gives them: upper-case hex SHA-256 of the UTF-8 text
-- (printf %s clave1 | sha256sum).
SET NAMES utf8mb4;
USE TalteTec;

-- Regions (codes as Produccion.comuna.cod_region)
INSERT INTO region (cod_region, region) VALUES
  ('05', 'Valparaíso'),
  ('08', 'Biobío'),
  ('13', 'Metropolitana de Santiago');

INSERT INTO cliente (cod_cliente, razon_social, giro, nombre_fantasia, rut, dv, direccion_facturacion,
                     comuna_facturacion, ciudad_facturacion, telefono, email, factor_precio, vigente, password) VALUES
  (1, 'Servicios de Alimentación Los Andes SpA', 'Servicios de alimentación y casinos', 'Casino Los Andes',
      76123456, '0', 'Av. Pajaritos 1234', 'Maipú', 'Santiago', '+56 2 2345 6789', 'compras@casinolosandes.cl',
      1.000, 1, '9010E72389A80487D473017425C6EC7951068ABED82A4DF32459C91F0E45D2EA'),
  (2, 'Fundación Educacional San Martín', 'Educación', 'Colegio San Martín',
      65012345, 'K', 'Calle Los Carrera 456', 'Concepción', 'Concepción', '+56 41 234 5678', 'administracion@colegiosanmartin.cl',
      0.950, 1, '998AAB960CD9F809B09DD12EADE1DE4A2985F62335D8FF45A775A598EAD09B06'),
  (3, 'Restaurante El Roble Limitada', 'Restaurante', 'Restaurante El Roble',
      77890123, '4', 'Av. San Martín 321', 'Viña del Mar', 'Viña del Mar', NULL, 'contacto@elroble.cl',
      1.100, 0, 'EBEAACE31A258620999E9FBA185031B757451D37DD76B3BEA25C5B897BB46BE4');

INSERT INTO punto_consumo (cod_punto, cod_cliente, punto_consumo, direccion, comuna, vigente) VALUES
  (1, 1, 'Casino Planta Maipú',          'Camino a Melipilla 8500', 'Maipú',       1),
  (2, 1, 'Casino Oficinas Providencia',  'Av. Providencia 2020',    'Providencia', 1),
  (3, 2, 'Comedor Colegio San Martín',   'Calle Los Carrera 456',   'Concepción',  1),
  (4, 1, 'Casino Bodega Quilicura',      'Av. Américo Vespucio 50', 'Quilicura',   0);

INSERT INTO contacto (cod_contacto, cod_cliente, nombre, comuna, direccion, email, fax, telefono1, telefono2, vigente) VALUES
  (1, 1, 'María José Pérez', 'Maipú',       'Camino a Melipilla 8500', 'mjperez@casinolosandes.cl', NULL, '+56 9 8765 4321', '+56 2 2345 6790', 1),
  (2, 1, 'Jorge Muñoz',      'Providencia', 'Av. Providencia 2020',    'jmunoz@casinolosandes.cl',  '+56 2 2345 6799', '+56 9 7654 3210', NULL, 1),
  (3, 1, 'Pedro Araya',      'Maipú',       'Av. Pajaritos 1234',      'paraya@casinolosandes.cl',  NULL, '+56 9 6543 2109', NULL, 0),
  (4, 2, 'Ana Rodríguez',    'Concepción',  'Calle Los Carrera 456',   'arodriguez@colegiosanmartin.cl', NULL, '+56 9 5432 1098', NULL, 1);

-- Permission list; codes 2, 3, 4, 6 and 8 are the ones the program tests.
INSERT INTO PERMISOS (COD_PERMISO, PERMISO, VIGENTE) VALUES
  (1, 'Realizar pedidos',         1),
  (2, 'Historial de pedidos',     1),
  (3, 'Facturación',              1),
  (4, 'Ver precios',              1),
  (5, 'Minuta mensual',           1),
  (6, 'Configuración',            1),
  (7, 'Productos propios',        1),
  (8, 'Ver cantidades de receta', 1),
  (9, 'Administración',           0);

INSERT INTO permiso_cliente (cod_cliente, cod_permiso) VALUES
  (1, 2), (1, 3), (1, 4), (1, 6), (1, 8),
  (3, 2);

-- Units and conversions (Hasta = Desde <operando> factor)
INSERT INTO unidad_medida (unidad_medida, descripcion) VALUES
  ('g',  'Gramo'),
  ('kg', 'Kilogramo'),
  ('un', 'Unidad'),
  ('lt', 'Litro'),
  ('ml', 'Mililitro'),
  ('cc', NULL);

INSERT INTO conversion (unidad_medida, uni_unidad_medida, operando, factor) VALUES
  ('kg', 'g',  '*', 1000),
  ('g',  'kg', '/', 1000),
  ('lt', 'ml', '*', 1000),
  ('ml', 'lt', '/', 1000),
  ('lt', 'kg', '*', 1),
  ('ml', 'kg', '/', 1000),
  ('cc', 'ml', '*', 1),
  ('cc', 'kg', '/', 1000),
  ('un', 'g',  '*', 120),
  ('un', 'kg', '*', 0.12);

INSERT INTO tipo_producto (cod_clasificacion, clasificacion, descripcion, vigente) VALUES
  (1, 'PT',  'Producto terminado',  1),
  (2, 'MP',  'Materia prima',       1),
  (3, 'INS', 'Insumo',              1),
  (4, 'ENV', 'Envases y embalajes', 1),
  (5, 'SUB', 'Subproducto',         1),
  (6, 'OBS', 'Obsoleto',            0);

INSERT INTO producto (cod_producto, descripcion, cod_clasificacion, peso_base, unidad_medida, peso_racion,
                      tiempo_coccion, batch_turno, tipo_plato, tipo_alternativa, tipo_equipo, impuesto,
                      costo_producto, fecha_costo, fijar_peso_racion, precio_granel, vigente) VALUES
  (101, 'Pollo arvejado',            1, 12.00, 'kg', 250, 45, 2.0, 'Plato de Fondo', 'Normal',    'Marmita', 0, 2900, '2026-11-01', 0, 4500, 1),
  (102, 'Carbonada',                 1, 15.00, 'kg', 300, 60, 2.0, 'Plato de Fondo', 'Económica', 'Marmita', 0, 2200, '2026-11-01', 0, 3800, 1),
  (103, 'Arroz graneado',            1, 10.00, 'kg', 150, 25, 3.0, 'Acompañamiento', 'Económica', 'Marmita', 0,  700, '2026-11-01', 0, 1500, 1),
  (104, 'Puré de papas',             1, 10.00, 'kg', 180, 30, 2.5, 'Acompañamiento', 'Normal',    'Marmita', 0,  900, '2026-11-01', 0, 1800, 1),
  (105, 'Ensalada chilena',          1,  5.00, 'kg', 120, NULL, 1.0, 'Entrada',      'Normal',    NULL,      0, 1200, '2026-11-15', 1, 2500, 1),
  (106, 'Leche asada',               1,  6.00, 'kg', 120, 50, 1.5, 'Postre',         'Normal',    'Horno',   0, 1500, '2026-11-15', 0, 3000, 1),
  (107, 'Salsa de tomate',           5,  8.00, 'lt',  60, 20, 2.0, 'Acompañamiento', 'Normal',    'Marmita', 0, 1000, '2026-10-01', 0, 2200, 1),
  (108, 'Lasaña de carne',           1, 12.00, 'kg', 350, 70, 1.0, 'Plato de Fondo', 'Premium',   'Horno',   0, 3500, '2026-12-01', 0, 6200, 1),
  (109, 'Cazuela de vacuno',         1, 20.00, 'kg', 400, 90, 1.0, 'Plato de Fondo', 'Premium',   'Marmita', 0, 3200, '2026-12-01', 0, 5500, 1),
  (110, 'Budín de zapallo italiano', 6,  8.00, 'kg', 200, 40, 1.0, 'Plato de Fondo', 'Normal',    'Horno',   0, 1900, '2025-06-01', 0, 3500, 0);

INSERT INTO formato (cod_formato, cod_producto, formato, tamano, unidad_medida, tipo_formato, porciones,
                     peso_volumetrico, peso_bruto, precio_lista, precio_lista_granel, vigente) VALUES
  (10101, 101, 'Bolsa 1 kg',      1.00, 'kg', 'Bolsa',    4,  1.00,  1.05,  4600, 4600, 1),
  (10102, 101, 'Bolsa 5 kg',      5.00, 'kg', 'Bolsa',   20,  5.00,  5.15, 22000, 4400, 1),
  (10103, 101, 'Bandeja 350 g',   350,  'g',  'Bandeja',  1,  0.40,  0.38,  1750, NULL, 1),
  (10201, 102, 'Bolsa 2 kg',      2.00, 'kg', 'Bolsa',    7,  2.00,  2.08,  7600, 3800, 1),
  (10202, 102, 'Bandeja 400 g',   400,  'g',  'Bandeja',  1,  0.45,  0.43,  1700, 4250, 1),
  (10301, 103, 'Bolsa 1 kg',      1.00, 'kg', 'Bolsa',    6,  1.00,  1.03,  1500, 1500, 1),
  (10302, 103, 'Bolsa 500 g',     500,  'g',  'Bolsa',    3,  0.50,  0.52,   800, 1600, 1),
  (10401, 104, 'Bolsa 2,5 kg',    2.50, 'kg', 'Bolsa',   14,  2.50,  2.57,  4500, 1800, 1),
  (10501, 105, 'Bandeja 250 g',   250,  'g',  'Bandeja',  2,  0.30,  0.27,   700, 2800, 1),
  (10601, 106, 'Bandeja 6 un',    6,    'un', 'Bandeja',  6,  0.80,  0.76,  2200, NULL, 1),
  (10701, 107, 'Bolsa 1 lt',      1.00, 'lt', 'Bolsa',    8,  1.00,  1.04,  2300, 2300, 1),
  (10702, 107, 'Bolsa 500 ml',    500,  'ml', 'Bolsa',    4,  0.50,  0.53,  1250, NULL, 1),
  (10801, 108, 'Bandeja 1,2 kg',  1.20, 'kg', 'Bandeja',  4,  1.30,  1.26,  7400, 6166.67, 1),
  (10802, 108, 'Bandeja 350 g',   350,  'g',  'Bandeja',  1,  0.40,  0.38,  2300, NULL, 1),
  (10901, 109, 'Bolsa 3 kg',      3.00, 'kg', 'Bolsa',    8,  3.00,  3.09, 16500, 5500, 1),
  (10902, 109, 'Bolsa 10 kg',    10.00, 'kg', 'Bolsa',   25, 10.00, 10.20, 52000, 5200, 0),
  (11001, 110, 'Bandeja 400 g',   400,  'g',  'Bandeja',  1,  0.45,  0.43,  1500, 3750, 0);

-- Preferred formats (NULL point = the company, "Entrega a Empresa")
INSERT INTO formato_preferido (cod_cliente, cod_punto, cod_formato, preferido) VALUES
  (1, 1,    10102, 1),
  (1, 1,    10302, 1),
  (1, 2,    10103, 1),
  (1, NULL, 10201, 1),
  (2, 3,    10202, 1);

-- Portion sizes (NULL point = for the whole client)
INSERT INTO gramaje_cliente (cod_cliente, cod_punto, cod_producto, cantidad, unidad_medida, fijar_peso_racion) VALUES
  (1, NULL, 101, 250,  'g',  0),
  (1, NULL, 103, 150,  'g',  0),
  (1, NULL, 105, 100,  'g',  1),
  (1, 1,    101, 300,  'g',  1),
  (1, 1,    104, 200,  'g',  0),
  (1, 1,    102, 0.35, 'kg', 0),
  (2, NULL, 102, 280,  'g',  0),
  (2, 3,    106, 1,    'un', 1);

-- Orders (week = ISO week of the consumption dates; closed = already taken by production)
INSERT INTO pedido (cod_pedido, cod_cliente, cod_punto, semana, mes, anio, vigente, cerrado, fecha_pedido) VALUES
  (1001, 1, 1,    46, 11, 2026, 1, 1, '2026-11-05 10:15:00'),
  (1002, 1, 2,    47, 11, 2026, 1, 1, '2026-11-12 09:40:00'),
  (1003, 1, 1,    48, 11, 2026, 1, 1, '2026-11-19 11:05:00'),
  (1004, 1, 1,    49, 12, 2026, 1, 1, '2026-11-26 16:20:00'),
  (1005, 1, NULL, 50, 12, 2026, 1, 1, '2026-12-03 12:00:00'),
  (1006, 2, 3,    49, 12, 2026, 1, 1, '2026-11-26 08:30:00'),
  (1007, 1, 1,    50, 12, 2026, 1, 1, '2026-12-03 10:10:00'),
  (1008, 1, 1,    51, 12, 2026, 1, 0, '2026-12-10 15:45:00'),
  (1009, 1, 2,    51, 12, 2026, 1, 0, '2026-12-10 15:50:00'),
  (1010, 1, NULL, 51, 12, 2026, 1, 0, '2026-12-11 09:00:00'),
  (1011, 1, 1,    52, 12, 2026, 1, 0, '2026-12-11 09:30:00'),
  (1012, 1, 1,     2,  1, 2027, 1, 0, '2026-12-12 10:00:00'),
  (1013, 2, 3,    51, 12, 2026, 1, 0, '2026-12-10 08:00:00'),
  (1014, 1, 1,    53, 12, 2026, 1, 0, '2026-12-12 10:30:00');
ALTER TABLE pedido AUTO_INCREMENT = 1015;

-- Lines: dispatch the day before consumption, production the day before dispatch; list price =
-- the format's price times the client's Factor Precio.
INSERT INTO detalle_pedido (cod_pedido, cod_formato, cantidad, fecha_consumo, fecha_despacho, fecha_produccion, precio_lista, vigente)
SELECT l.cod_pedido, l.cod_formato, l.cantidad, l.fc,
       DATE_SUB(l.fc, INTERVAL 1 DAY), DATE_SUB(l.fc, INTERVAL 2 DAY),
       ROUND(f.precio_lista * c.factor_precio, 2), 1
  FROM (
        SELECT 1001 AS cod_pedido, 10102 AS cod_formato, 6 AS cantidad, CAST('2026-11-10' AS DATETIME) AS fc
  UNION ALL SELECT 1001, 10301,  8, '2026-11-10'
  UNION ALL SELECT 1001, 10201,  5, '2026-11-12'
  UNION ALL SELECT 1002, 10103, 40, '2026-11-17'
  UNION ALL SELECT 1002, 10501, 20, '2026-11-17'
  UNION ALL SELECT 1003, 10102,  5, '2026-11-24'
  UNION ALL SELECT 1003, 10401,  4, '2026-11-24'
  UNION ALL SELECT 1003, 10901,  3, '2026-11-26'
  UNION ALL SELECT 1004, 10201,  6, '2026-12-01'
  UNION ALL SELECT 1004, 10302, 10, '2026-12-01'
  UNION ALL SELECT 1004, 10601, 12, '2026-12-03'
  UNION ALL SELECT 1005, 10201,  4, '2026-12-08'
  UNION ALL SELECT 1005, 10701,  6, '2026-12-08'
  UNION ALL SELECT 1006, 10202, 60, '2026-12-02'
  UNION ALL SELECT 1006, 10601, 20, '2026-12-03'
  UNION ALL SELECT 1007, 10101, 10, '2026-12-09'
  UNION ALL SELECT 1007, 10301,  6, '2026-12-10'
  UNION ALL SELECT 1007, 10801,  4, '2026-12-11'
  UNION ALL SELECT 1008, 10102,  6, '2026-12-15'
  UNION ALL SELECT 1008, 10302, 12, '2026-12-15'
  UNION ALL SELECT 1008, 10401,  4, '2026-12-16'
  UNION ALL SELECT 1008, 10501, 10, '2026-12-17'
  UNION ALL SELECT 1008, 10901,  3, '2026-12-18'
  UNION ALL SELECT 1009, 10103, 35, '2026-12-15'
  UNION ALL SELECT 1009, 10202, 30, '2026-12-16'
  UNION ALL SELECT 1009, 10802, 25, '2026-12-17'
  UNION ALL SELECT 1010, 10201,  5, '2026-12-15'
  UNION ALL SELECT 1010, 10701,  4, '2026-12-16'
  UNION ALL SELECT 1011, 10101,  8, '2026-12-22'
  UNION ALL SELECT 1011, 10301,  6, '2026-12-22'
  UNION ALL SELECT 1011, 10801,  5, '2026-12-23'
  UNION ALL SELECT 1012, 10102,  6, '2027-01-12'
  UNION ALL SELECT 1012, 10401,  4, '2027-01-13'
  UNION ALL SELECT 1012, 10901,  3, '2027-01-14'
  UNION ALL SELECT 1013, 10202, 55, '2026-12-15'
  UNION ALL SELECT 1013, 10601, 18, '2026-12-16'
  UNION ALL SELECT 1013, 10302,  8, '2026-12-17'
  UNION ALL SELECT 1014, 10102,  5, '2026-12-29'
  UNION ALL SELECT 1014, 10301,  5, '2026-12-30'
       ) l
  JOIN formato f ON f.cod_formato = l.cod_formato
  JOIN pedido p  ON p.cod_pedido = l.cod_pedido
  JOIN cliente c ON c.cod_cliente = p.cod_cliente
 ORDER BY l.cod_pedido, l.fc, l.cod_formato;

-- The client's own (NOCC) products
INSERT INTO producto_nocc (cod_producto_nocc, cod_cliente, producto_nocc, precio_granel, fecha) VALUES
  (900001, 1, 'Porotos con riendas (receta propia)', 3200, '2026-10-15 10:00:00'),
  (900002, 1, 'Queque de naranja casero',            2800, '2026-11-02 11:30:00'),
  (900003, 2, 'Sopaipillas del colegio',             1900, '2026-11-20 09:15:00');

-- Monthly menus: December 2026 for client 1 at point 1 (weeks 51 and 52, bags and trays), for
-- client 1 at the company (NULL point) and for client 2; January 2027 for client 1 at point 1.
INSERT INTO minuta_cliente (cod_minuta, cod_cliente, cod_punto, mes, anio, vigente) VALUES
  (1, 1, 1,    12, 2026, 1),
  (2, 1, NULL, 12, 2026, 1),
  (3, 2, 3,    12, 2026, 1),
  (4, 1, 1,     1, 2027, 1);
ALTER TABLE minuta_cliente AUTO_INCREMENT = 5;

INSERT INTO detalle_minuta_cliente (cod_minuta, cod_producto, producto, fecha_consumo, tipo_plato, alternativa,
                                    peso_racion, cantidad_raciones, precio_granel, tipo_formato) VALUES
  (1, 102,    'Carbonada',                           '2026-12-14', 'Plato de Fondo', 1, 300, 120, 3800, 'Bolsa'),
  (1, 103,    'Arroz graneado',                      '2026-12-14', 'Acompañamiento', 1, 150, 120, 1500, 'Bolsa'),
  (1, 105,    'Ensalada chilena',                    '2026-12-14', 'Entrada',        1, 100, 120, 2500, 'Bandeja'),
  (1, 101,    'Pollo arvejado',                      '2026-12-15', 'Plato de Fondo', 1, 300, 110, 4500, 'Bolsa'),
  (1, 108,    'Lasaña de carne',                     '2026-12-15', 'Plato de Fondo', 2, 350,  40, 6200, 'Bandeja'),
  (1, 104,    'Puré de papas',                       '2026-12-15', 'Acompañamiento', 1, 200, 110, 1800, 'Bolsa'),
  (1, 109,    'Cazuela de vacuno',                   '2026-12-16', 'Plato de Fondo', 1, 400, 120, 5500, 'Bolsa'),
  (1, 106,    'Leche asada',                         '2026-12-16', 'Postre',         1, 120, 120, 3000, 'Bandeja'),
  (1, 900001, 'Porotos con riendas (receta propia)', '2026-12-17', 'Plato de Fondo', 1, 350, 100, 3200, 'Bolsa'),
  (1, 105,    'Ensalada chilena',                    '2026-12-17', 'Entrada',        1, 100, 100, 2500, 'Bandeja'),
  (1, 101,    'Pollo arvejado',                      '2026-12-21', 'Plato de Fondo', 1, 300, 100, 4500, 'Bolsa'),
  (1, 103,    'Arroz graneado',                      '2026-12-21', 'Acompañamiento', 1, 150, 100, 1500, 'Bolsa'),
  (1, 105,    'Ensalada chilena',                    '2026-12-21', 'Entrada',        1, 100, 100, 2500, 'Bandeja'),
  (1, 102,    'Carbonada',                           '2026-12-22', 'Plato de Fondo', 1, 300, 110, 3800, 'Bolsa'),
  (1, 104,    'Puré de papas',                       '2026-12-22', 'Acompañamiento', 1, 200, 110, 1800, 'Bolsa'),
  (1, 108,    'Lasaña de carne',                     '2026-12-23', 'Plato de Fondo', 1, 350, 110, 6200, 'Bandeja'),
  (1, 106,    'Leche asada',                         '2026-12-23', 'Postre',         1, 120, 110, 3000, 'Bandeja'),
  (1, 109,    'Cazuela de vacuno',                   '2026-12-24', 'Cena',           1, 400,  60, 5500, 'Bolsa'),
  (2, 102,    'Carbonada',                           '2026-12-15', 'Plato de Fondo', 1, 300,  25, 3800, 'Bolsa'),
  (2, 900002, 'Queque de naranja casero',            '2026-12-16', 'Postre',         1,  80,  25, 2800, 'Bolsa'),
  (3, 102,    'Carbonada',                           '2026-12-15', 'Plato de Fondo', 1, 280, 300, 3610, 'Bandeja'),
  (3, 106,    'Leche asada',                         '2026-12-16', 'Postre',         1, 120, 300, 2850, 'Bandeja'),
  (3, 900003, 'Sopaipillas del colegio',             '2026-12-17', 'Entrada',        1,  60, 300, 1900, 'Bolsa'),
  (4, 101,    'Pollo arvejado',                      '2027-01-12', 'Plato de Fondo', 1, 300, 100, 4500, 'Bolsa'),
  (4, 103,    'Arroz graneado',                      '2027-01-12', 'Acompañamiento', 1, 150, 100, 1500, 'Bolsa');

-- Supplies, their prices and technical sheets (codes as Produccion.material)
INSERT INTO insumo (cod_insumo, tipo_producto, insumo, tamano, unidad_medida, volumen, merma, cod_subproducto, vigente) VALUES
  (501, 'MP',  'Pechuga de pollo',              1.00, 'kg', NULL, 0.0800, NULL, 1),
  (502, 'MP',  'Arvejas congeladas',            1.00, 'kg', NULL, 0.0200, NULL, 1),
  (503, 'MP',  'Cebolla',                       1.00, 'kg', NULL, 0.1000, NULL, 1),
  (504, 'MP',  'Zanahoria',                     1.00, 'kg', NULL, 0.1200, NULL, 1),
  (505, 'INS', 'Aceite vegetal',                1.00, 'lt', 1.00, 0.0000, NULL, 1),
  (506, 'INS', 'Sal',                           1.00, 'kg', NULL, 0.0000, NULL, 1),
  (507, 'MP',  'Carne molida',                  1.00, 'kg', NULL, 0.0500, NULL, 1),
  (508, 'INS', 'Láminas de lasaña',             0.50, 'kg', NULL, 0.0000, NULL, 1),
  (509, 'MP',  'Queso mantecoso',               1.00, 'kg', NULL, 0.0200, NULL, 1),
  (510, 'MP',  'Leche entera',                  1.00, 'lt', 1.00, 0.0000, NULL, 1),
  (511, 'MP',  'Huevos',                       30.00, 'un', NULL, 0.0300, NULL, 1),
  (512, 'INS', 'Azúcar',                        1.00, 'kg', NULL, 0.0000, NULL, 1),
  (513, 'SUB', 'Salsa de tomate (preparación)', 1.00, 'lt', 1.00, 0.0000, 107,  1),
  (514, 'INS', 'Caldo de ave en polvo',         0.90, 'kg', NULL, 0.0000, NULL, 0);

INSERT INTO precio_insumo (cod_insumo, fecha_desde, fecha_hasta, precio) VALUES
  (501, '2026-09-01', '2026-10-31', 3990), (501, '2026-11-01', NULL, 4190),
  (502, '2026-10-01', NULL, 2100),
  (503, '2026-08-01', '2026-11-30',  890), (503, '2026-12-01', NULL,  950),
  (504, '2026-08-01', NULL,  790),
  (505, '2026-07-01', '2026-10-31', 2490), (505, '2026-11-01', NULL, 2690),
  (506, '2026-01-01', NULL,  450),
  (507, '2026-10-01', NULL, 5490),
  (508, '2026-10-01', NULL, 1890),
  (509, '2026-09-01', '2026-11-30', 7990), (509, '2026-12-01', NULL, 8290),
  (510, '2026-10-01', NULL,  990),
  (511, '2026-10-01', NULL, 5400),
  (512, '2026-06-01', NULL, 1100),
  (513, '2026-10-01', NULL, 1000),
  (514, '2025-05-01', '2025-12-31', 6900);

INSERT INTO detalle_tecnico (cod_insumo, cod_especificacion, descripcion, unidad_medida, cantidad) VALUES
  (501, 1, 'Calibre por pieza',             'g',    250),
  (501, 2, 'Temperatura de almacenamiento', '°C',   -18),
  (501, 3, 'Vida útil congelado',           'días', 180),
  (502, 1, 'Temperatura de almacenamiento', '°C',   -18),
  (502, 2, 'Vida útil congelado',           'días', 365),
  (507, 1, 'Materia grasa máxima',          '%',     10),
  (507, 2, 'Temperatura de almacenamiento', '°C',     2),
  (509, 1, 'Materia grasa',                 '%',     26),
  (510, 1, 'Materia grasa',                 '%',      3),
  (510, 2, 'Vida útil',                     'días',  90);

-- Returned or rejected guides (guide codes of Produccion.guia_despacho)
INSERT INTO devolucion (cod_devolucion, cod_guia, cod_guia_rechazada, numero_guia_rechazada, tipo_guia, fecha, motivo, cod_cliente, cod_punto) VALUES
  (1, 5008, 5004, 3004, 'Devolución', '2026-12-03 15:30:00', 'Dos bandejas de leche asada con el envase dañado', 1, 1),
  (2, 5009, 5006, 3006, 'Rechazo',    '2026-12-02 13:10:00', 'Producto recibido fuera de la temperatura de cadena de frío', 2, 3);

-- Audit log
INSERT INTO REGISTRO (USUARIO, NOMBRE_COMPLETO, FECHA, SECCION, ACCION, CODIGO, VALOR_ANTIGUO, VALOR_NUEVO) VALUES
  ('talte_app', 'Administrador TalteTec', '2026-11-05 10:15:00', 'Pedidos',            'Insertar',   '1001', NULL, 'Pedido semana 46 - Casino Planta Maipú'),
  ('talte_app', 'Administrador TalteTec', '2026-11-26 16:20:00', 'Pedidos',            'Insertar',   '1004', NULL, 'Pedido semana 49 - Casino Planta Maipú'),
  ('mperez',    'María José Pérez',       '2026-12-02 09:12:00', 'Pedidos',            'Actualizar', '1004', 'Bolsa 500 g x 8', 'Bolsa 500 g x 10'),
  ('mperez',    'María José Pérez',       '2026-12-04 11:00:00', 'Minuta',             'Insertar',   '1',    NULL, 'Minuta diciembre 2026 - Casino Planta Maipú'),
  ('talte_app', 'Administrador TalteTec', '2026-12-07 08:45:00', 'Configuración',      'Actualizar', '1',    'Pollo arvejado 250 g', 'Pollo arvejado 300 g'),
  ('talte_app', 'Administrador TalteTec', '2026-12-08 17:30:00', 'Clientes',           'Actualizar', '2',    'Factor precio 1,000', 'Factor precio 0,950'),
  ('talte_app', 'Administrador TalteTec', '2026-12-09 12:05:00', 'Unidades de Medida', 'Insertar',   'un',   NULL, 'un → kg * 0,12'),
  ('mperez',    'María José Pérez',       '2026-12-10 15:45:00', 'Pedidos',            'Insertar',   '1008', NULL, 'Pedido semana 51 - Casino Planta Maipú'),
  ('jmunoz',    'Jorge Muñoz',            '2026-12-11 09:00:00', 'Pedidos',            'Actualizar', '1010', 'Bolsa 1 lt x 6', 'Bolsa 1 lt x 4');

INSERT INTO parametro (cod_parametro, parametro, valor_numerico, valor_texto, valor_fecha, valor_logico) VALUES
  (1, 'IVA',                                19.0000, NULL, NULL, NULL),
  (2, 'Días de anticipación del pedido',     2.0000, NULL, NULL, NULL),
  (3, 'Correo de pedidos',                   NULL, 'pedidos@taltetec.cl', NULL, NULL),
  (4, 'Fecha de cierre de pedidos',          NULL, NULL, '2026-12-11 12:00:00', NULL),
  (5, 'Permitir pedidos en fin de semana',   NULL, NULL, NULL, 0),
  (6, 'Hora de cierre de pedidos',           NULL, '12:00', NULL, NULL),
  (7, 'Mostrar precios con IVA',             NULL, NULL, NULL, 1);

-- =============================================================================================
-- Produccion
-- =============================================================================================
USE Produccion;

INSERT INTO comuna (cod_comuna, comuna, cod_region) VALUES
  (1,  'Santiago',            '13'),
  (2,  'Providencia',         '13'),
  (3,  'Las Condes',          '13'),
  (4,  'Ñuñoa',               '13'),
  (5,  'Maipú',               '13'),
  (6,  'Quilicura',           '13'),
  (7,  'Valparaíso',          '05'),
  (8,  'Viña del Mar',        '05'),
  (9,  'Concepción',          '08'),
  (10, 'Talcahuano',          '08'),
  (11, 'San Pedro de la Paz', '08');

-- The production system's copies of clients, points, products and formats (same codes).
INSERT INTO cliente_erp (cod_cliente, razon_social, nombre_fantasia, rut, giro, direccion, comuna, telefono, email)
SELECT cod_cliente, razon_social, nombre_fantasia, CONCAT(rut, '-', dv), giro, direccion_facturacion,
       comuna_facturacion, telefono, email
  FROM TalteTec.cliente;

INSERT INTO punto_erp (cod_punto, cod_cliente, punto_consumo, direccion, comuna)
SELECT cod_punto, cod_cliente, punto_consumo, direccion, comuna FROM TalteTec.punto_consumo;

INSERT INTO producto_erp (cod_producto, descripcion)
SELECT cod_producto, descripcion FROM TalteTec.producto;

INSERT INTO formato_erp (cod_formato, cod_producto, formato, tamano, unidad_medida, peso_bruto, precio_lista, impuesto)
SELECT f.cod_formato, f.cod_producto, f.formato, f.tamano, f.unidad_medida, f.peso_bruto, f.precio_lista, p.impuesto
  FROM TalteTec.formato f JOIN TalteTec.producto p ON p.cod_producto = f.cod_producto;

-- Every sample order as production received it (same codes, same lines).
INSERT INTO orden_pedido (cod_pedido, cod_cliente, cod_punto, semana, anio, vigente)
SELECT cod_pedido, cod_cliente, cod_punto, semana, anio, vigente FROM TalteTec.pedido;

INSERT INTO detalle_orden_pedido (cod_pedido, cod_formato, cantidad, fecha_consumo, fecha_despacho, fecha_est_produccion, precio_lista)
SELECT cod_pedido, cod_formato, cantidad, fecha_consumo, fecha_despacho, fecha_produccion, precio_lista
  FROM TalteTec.detalle_pedido ORDER BY cod_detalle;

-- Invoices (headers; amounts are computed from the lines further down)
INSERT INTO factura (cod_factura, numero_factura, electronica, fecha_factura, exenta, condiciones_venta, orden_compra,
                     cod_cliente, fecha_impresion, observacion, vigente) VALUES
  (7006, 11950, 1, '2026-10-30', 0, '30 días', 'OC-4410', 1, '2026-10-30 12:00:00', 'Arriendo de equipos octubre', 1),
  (7001, 12001, 1, '2026-11-20', 0, '30 días', 'OC-4501', 1, '2026-11-20 17:05:00', NULL, 1),
  (7002, 12002, 1, '2026-11-27', 0, '30 días', 'OC-4502', 1, '2026-11-27 17:10:00', NULL, 1),
  (7003, 12010, 1, '2026-12-04', 0, '30 días', 'OC-4530', 1, '2026-12-04 16:40:00', NULL, 1),
  (7004, 12011, 1, '2026-12-11', 0, '30 días', 'OC-4531', 1, NULL,                  'Entrega en casa matriz', 1),
  (7005, 12012, 1, '2026-12-05', 0, 'Contado', NULL,      2, '2026-12-05 10:00:00', NULL, 1),
  (7007, 12013, 1, '2026-12-11', 0, '30 días', 'OC-4532', 1, NULL,                  'Anulada por error de digitación', 0);

-- Dispatch guides: one per closed order, a guide not invoiced yet (5007) and two return guides.
INSERT INTO guia_despacho (cod_guia, cod_cliente, cod_punto, cod_pedido, cod_factura, numero_guia, electronica, fecha_guia,
                           direccion_despacho, comuna_despacho, tipo_guia, fecha_impresion, observacion, chofer, rut_chofer,
                           patente, patente_acoplado, traspaso, vigente) VALUES
  (5001, 1, 1,    1001, 7001, 3001, 1, '2026-11-09 07:30:00', 'Camino a Melipilla 8500', 'Maipú',       'Venta',      '2026-11-09 07:00:00', NULL, 'Luis Soto',     '12.345.678-5', 'HJKL12', NULL,     0, 1),
  (5002, 1, 2,    1002, 7001, 3002, 1, '2026-11-16 07:45:00', 'Av. Providencia 2020',    'Providencia', 'Venta',      '2026-11-16 07:10:00', NULL, 'Luis Soto',     '12.345.678-5', 'HJKL12', NULL,     0, 1),
  (5003, 1, 1,    1003, 7002, 3003, 1, '2026-11-23 07:30:00', 'Camino a Melipilla 8500', 'Maipú',       'Venta',      '2026-11-23 07:00:00', NULL, 'Carlos Vera',   '13.456.789-9', 'GTRS45', 'JK1234', 0, 1),
  (5004, 1, 1,    1004, 7003, 3004, 1, '2026-11-30 07:30:00', 'Camino a Melipilla 8500', 'Maipú',       'Venta',      '2026-11-30 07:00:00', NULL, 'Luis Soto',     '12.345.678-5', 'HJKL12', NULL,     0, 1),
  (5005, 1, NULL, 1005, 7004, 3005, 1, '2026-12-07 08:00:00', 'Av. Pajaritos 1234',      'Maipú',       'Venta',      '2026-12-07 07:30:00', 'Entrega a empresa', 'Carlos Vera', '13.456.789-9', 'GTRS45', NULL, 0, 1),
  (5006, 2, 3,    1006, 7005, 3006, 1, '2026-12-01 06:30:00', 'Calle Los Carrera 456',   'Concepción',  'Venta',      '2026-12-01 06:00:00', NULL, 'Rodrigo Fuentes', '15.678.901-1', 'BCDF78', 'LM5678', 1, 1),
  (5007, 1, 1,    1007, NULL, 3007, 1, '2026-12-08 07:30:00', 'Camino a Melipilla 8500', 'Maipú',       'Venta',      '2026-12-08 07:00:00', NULL, 'Luis Soto',     '12.345.678-5', 'HJKL12', NULL,     0, 1),
  (5008, 1, 1,    NULL, NULL, 3008, 1, '2026-12-03 15:30:00', 'Camino a Melipilla 8500', 'Maipú',       'Devolución', '2026-12-03 15:35:00', 'Devuelve 2 bandejas de la guía 3004', 'Luis Soto', '12.345.678-5', 'HJKL12', NULL, 0, 1),
  (5009, 2, 3,    NULL, NULL, 3009, 1, '2026-12-02 13:10:00', 'Calle Los Carrera 456',   'Concepción',  'Rechazo',    '2026-12-02 13:15:00', 'Rechazo parcial de la guía 3006', 'Rodrigo Fuentes', '15.678.901-1', 'BCDF78', NULL, 0, 1);

-- Guide lines: the lines of each guide's order
INSERT INTO detalle_guia (cod_guia, linea, cod_formato, cantidad, descripcion, tamano, unidad_medida, precio_unitario,
                          impuesto, precio_lista, peso_bruto)
SELECT g.cod_guia,
       ROW_NUMBER() OVER (PARTITION BY g.cod_guia ORDER BY d.cod_detalle),
       d.cod_formato, d.cantidad, CONCAT(pr.descripcion, ' ', f.formato), f.tamano, f.unidad_medida,
       d.precio_lista, f.impuesto, f.precio_lista, f.peso_bruto
  FROM guia_despacho g
  JOIN detalle_orden_pedido d ON d.cod_pedido = g.cod_pedido
  JOIN formato_erp f          ON f.cod_formato = d.cod_formato
  JOIN producto_erp pr        ON pr.cod_producto = f.cod_producto;

INSERT INTO detalle_guia (cod_guia, linea, cod_formato, cantidad, descripcion, tamano, unidad_medida, precio_unitario,
                          impuesto, precio_lista, peso_bruto) VALUES
  (5008, 1, 10601,  2, 'Leche asada Bandeja 6 un',  6,   'un', 2200,   0, 2200, 0.76),
  (5009, 1, 10202, 10, 'Carbonada Bandeja 400 g',   400, 'g',  1615,   0, 1700, 0.43);

UPDATE guia_despacho g
   SET g.neto     = (SELECT ROUND(SUM(d.cantidad * d.precio_unitario)) FROM detalle_guia d WHERE d.cod_guia = g.cod_guia),
       g.impuesto = (SELECT ROUND(SUM(d.cantidad * d.precio_unitario * d.impuesto / 100)) FROM detalle_guia d WHERE d.cod_guia = g.cod_guia),
       g.iva      = ROUND(g.neto * 0.19),
       g.total    = g.neto + g.iva + g.impuesto;

-- Invoice lines: one per line of each invoiced guide, plus two lines without a guide.
INSERT INTO detalle_factura (cod_factura, linea, cod_guia, descripcion, cantidad, precio_neto)
SELECT g.cod_factura,
       ROW_NUMBER() OVER (PARTITION BY g.cod_factura ORDER BY g.cod_guia, d.linea),
       g.cod_guia, LEFT(d.descripcion, 100), d.cantidad, d.precio_unitario
  FROM guia_despacho g
  JOIN detalle_guia d ON d.cod_guia = g.cod_guia
 WHERE g.cod_factura IS NOT NULL;

INSERT INTO detalle_factura (cod_factura, linea, cod_guia, descripcion, cantidad, precio_neto) VALUES
  (7006, 1, NULL, 'Arriendo de equipos de mantención de calor, octubre', 1, 85000),
  (7007, 1, NULL, 'Pollo arvejado Bolsa 5 kg',                           2, 22000);

UPDATE factura f
   SET f.neto  = (SELECT ROUND(SUM(d.cantidad * d.precio_neto)) FROM detalle_factura d WHERE d.cod_factura = f.cod_factura),
       f.iva   = CASE WHEN f.exenta = 1 THEN 0 ELSE ROUND(f.neto * 0.19) END,
       f.total = f.neto + f.iva + f.otros_impuestos - f.otros_impuestos_recuperables;

-- Recipes: materials are the supplies of TalteTec.insumo (same codes); 513 is the tomato sauce
-- preparation (derived product 107).
INSERT INTO material (cod_material, material, tipo_insumo) VALUES
  (501, 'Pechuga de pollo',              'Carnes'),
  (502, 'Arvejas congeladas',            'Verduras'),
  (503, 'Cebolla',                       'Verduras'),
  (504, 'Zanahoria',                     'Verduras'),
  (505, 'Aceite vegetal',                'Abarrotes'),
  (506, 'Sal',                           'Abarrotes'),
  (507, 'Carne molida',                  'Carnes'),
  (508, 'Láminas de lasaña',             'Abarrotes'),
  (509, 'Queso mantecoso',               'Lácteos'),
  (510, 'Leche entera',                  'Lácteos'),
  (511, 'Huevos',                        'Huevos'),
  (512, 'Azúcar',                        'Abarrotes'),
  (513, 'Salsa de tomate (preparación)', 'Derivado');

INSERT INTO receta (cod_producto, linea, cod_material, cod_insumo, cod_derivado, cantidad, unidad_medida, observacion) VALUES
  (101, 1, 501, 501, NULL, 6.00, 'kg', 'En cubos de 2 cm'),
  (101, 2, 502, 502, NULL, 2.50, 'kg', NULL),
  (101, 3, 503, 503, NULL, 1.50, 'kg', 'Pluma'),
  (101, 4, 504, 504, NULL, 1.20, 'kg', 'Rodajas'),
  (101, 5, 505, 505, NULL, 0.30, 'lt', NULL),
  (101, 6, 506, 506, NULL, 0.08, 'kg', NULL),
  (108, 1, 507, 507, NULL, 4.00, 'kg', NULL),
  (108, 2, 508, 508, NULL, 2.50, 'kg', NULL),
  (108, 3, 509, 509, NULL, 2.00, 'kg', 'Laminado'),
  (108, 4, 513, 513, 107,  3.00, 'lt', 'Preparación de la línea de salsas'),
  (108, 5, 510, 510, NULL, 1.50, 'lt', 'Para la salsa blanca'),
  (108, 6, 506, 506, NULL, 0.05, 'kg', NULL),
  (106, 1, 510, 510, NULL, 4.00, 'lt', NULL),
  (106, 2, 511, 511, NULL, 40.00, 'un', NULL),
  (106, 3, 512, 512, NULL, 0.80, 'kg', NULL);
