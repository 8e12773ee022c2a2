INSERT INTO EMPRESA VALUES (1, 1), (2, 0);
INSERT INTO TIPO_PRODUCTO VALUES (1, 1, 'Medicina'), (2, 1, 'Cosmetico'), (3, 2, 'Medicina');
INSERT INTO MARCA VALUES (1, 1, 'Bayer'), (2, 1, 'Genfar'), (3, 2, 'Bayer');
INSERT INTO CATEGORIA VALUES (1, 1, 'Analgesicos', 1), (2, 1, 'Vitaminas', 0), (3, 1, 'Antigripales', 1);
INSERT INTO PRODUCTO VALUES (1, 1, 'P001', '7861', 'Aspirina 500mg', 1, 1, 1, 10, 6, 20, 100),
  (2, 1, 'P002', '7862', 'Crema facial', 2, 2, 2, 8.5, 4, 5, 30), (3, 2, 'P003', '7863', 'Aspirina infantil', 3, 3, 1, 5, 3, 0, 10);
INSERT INTO PRODUCTO_UNIDAD VALUES (1, 1, 'CAJA'), (2, 2, 'UNIDAD'), (3, 3, 'CAJA');
INSERT INTO INVENTARIO (INV_EMP_ID, INV_BOD_ID, INV_PRU_ID, INV_LOTE, INV_EXISTENCIA_ACTUAL)
  VALUES (1, 1, 1, 'L1', 10), (1, 2, 1, 'L2', 5), (1, 1, 2, 'L3', 40), (2, 1, 3, 'L4', 7);
INSERT INTO CONVENIO VALUES (1, 1, 10);
INSERT INTO ESCALA_COMPRA VALUES (1, 1, 11, 50, 5), (2, 1, 1, 10, 0), (3, 2, 1, 99, 2);
INSERT INTO PEDIDO VALUES (1, 1, 'COMPRA', 'APROBADO', 'PC-001', '2026-11-02', 0), (2, 1, 'COMPRA', 'PENDIENTE', 'PC-002', '2026-11-03', 0),
  (3, 1, 'DEVOLUCION', 'APROBADO', 'DV-001', '2026-11-04', 0), (4, 2, 'COMPRA', 'APROBADO', 'PC-001', '2026-11-03', 0);
INSERT INTO DETALLE_PEDIDO VALUES (1, 1, 1, 24, 6), (2, 1, 2, 12, 4);
INSERT INTO VENDEDOR VALUES (1, 'Ana Torres'), (2, 'Luis Vera');
INSERT INTO VENTA VALUES (1, 1, 1, '2026-11-01', 100), (2, 1, 1, '2026-11-30 18:00:00', 50),
  (3, 1, 2, '2026-11-15', 70), (4, 1, 1, '2026-12-01', 30), (5, 2, 1, '2026-11-10', 999);
INSERT INTO PRESUPUESTO VALUES (1, 1, 'Metas 2026'), (2, 1, 'Metas Luis');
INSERT INTO PRESUPUESTO_DETALLE VALUES (1, 1, 1, '2026-11', 200), (2, 1, 2, '2026-11', 100), (3, 1, 1, '2026-12', 200), (4, 2, 2, '2026-12', 50);
INSERT INTO COMISION VALUES (1, 1, 1, 'Base', 2.5), (2, 1, 2, 'Base', 3);
INSERT INTO USUARIO VALUES ('ana', 'Ana Torres'), ('luis', 'Luis Vera'), ('eva', 'Eva Paz');
INSERT INTO CAJA VALUES (1, 1, 'Caja 1'), (2, 1, 'Caja 2');
INSERT INTO CAJA_USUARIO VALUES (1, 'ana'), (2, 'ana'), (2, 'luis');
INSERT INTO MOVIMIENTO_CAJA VALUES (1, 1, 1, 7, 'ana', '2026-12-01', 'INGRESO', 1, 1, 'F-1', 20),
  (2, 1, 1, 7, 'ana', '2026-12-01 19:30:00', 'INGRESO', 1, 2, 'F-2', 35), (3, 1, 1, 7, 'ana', '2026-12-02', 'EGRESO', 2, 1, 'NC-1', 5),
  (4, 1, 2, 8, 'luis', '2026-12-01', 'INGRESO', 1, 1, 'F-3', 12), (5, 1, 1, 9, 'ana', '2026-12-03', 'INGRESO', 1, 1, 'F-4', 40);
INSERT INTO TRANSFERENCIA (TRI_EMP_ID, TRI_PRU_ID, TRI_LOTE, TRI_CANTIDAD, TRI_CANTIDAD_RECIBIDA, TRI_ESTADO_TRANSFERENCIA, TRI_ID_ORIGEN,
  TRI_ID_DESTINO, TRI_SEC_TRANSF, TRI_FECHA_CREA) VALUES (1, 1, 'L1', 10, 8, 2, 1, 2, '1', '2026-12-01'),
  (1, 2, 'L3', 4, 4, 2, 1, 2, '1', '2026-12-01'), (1, 1, 'L2', 3, NULL, 1, 2, 1, '2', '2026-12-05');
INSERT INTO TIPO_TOMA_FISICA VALUES (1, 1, 'General'), (2, 1, 'Ciclica'), (3, 2, 'General');
