-- Data of the tests, loaded after src/App_Data/schema.sql into a fresh database.
INSERT INTO EMPRESA VALUES (1, 'Farmacia Centro', 1), (2, 'Farmacia Norte', 0);
INSERT INTO TIPO_PRODUCTO VALUES (1, 1, 'Medicina'), (2, 1, 'Cosmetico'), (3, 2, 'Medicina');
INSERT INTO MARCA VALUES (1, 1, 'Bayer'), (2, 1, 'Genfar'), (3, 2, 'Bayer');
INSERT INTO CATEGORIA VALUES (1, 1, 'Analgesicos', 1), (2, 1, 'Vitaminas', 0), (3, 1, 'Antigripales', 1);
INSERT INTO PRODUCTO VALUES (1, 1, 'P001', '7861', 'Aspirina 500mg', 1, 1, 1, 10, 6, 20, 100),
  (2, 1, 'P002', '7862', 'Crema facial', 2, 2, 2, 8.5, 4, 5, 30), (3, 2, 'P003', '7863', 'Aspirina infantil', 3, 3, 1, 5, 3, 0, 10);
INSERT INTO PRODUCTO_UNIDAD VALUES (1, 1, 'CAJA'), (2, 2, 'UNIDAD'), (3, 3, 'CAJA');
INSERT INTO INVENTARIO (INV_EMP_ID, INV_BOD_ID, INV_PRU_ID, INV_LOTE, INV_EXISTENCIA_ACTUAL)
  VALUES (1, 1, 1, 'L1', 10), (1, 2, 1, 'L2', 5), (1, 1, 2, 'L3', 40), (2, 1, 3, 'L4', 7);
INSERT INTO CONVENIO VALUES (1, 1, 'Convenio empleados', 10);
INSERT INTO ESCALA_COMPRA VALUES (1, 1, 11, 50, 5), (2, 1, 1, 10, 0), (3, 2, 1, 99, 2);
INSERT INTO PEDIDO VALUES (1, 1, 'COMPRA', 'APROBADO', 'PC-001', '2026-11-02', 0), (2, 1, 'COMPRA', 'PENDIENTE', 'PC-002', '2026-11-03', 0),
  (3, 1, 'DEVOLUCION', 'APROBADO', 'DV-001', '2026-11-04', 0), (4, 2, 'COMPRA', 'APROBADO', 'PC-001', '2026-11-03', 0);
INSERT INTO DETALLE_PEDIDO VALUES (1, 1, 1, 24, 6), (2, 1, 2, 12, 4), (3, 2, 2, 6, 4);
INSERT INTO VENDEDOR VALUES (1, 'Ana Torres'), (2, 'Luis Vera');
INSERT INTO VENTA VALUES (1, 1, 1, '2026-11-01 09:00:00', 100), (2, 1, 1, '2026-11-30 18:00:00', 50),
  (3, 1, 2, '2026-11-15 10:00:00', 70), (4, 1, 1, '2026-12-01 08:00:00', 30), (5, 2, 1, '2026-11-10 08:00:00', 999);
