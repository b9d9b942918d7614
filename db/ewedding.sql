-- eWedding's database for MariaDB: the tables of DALRITRO.eWedding.Data (the entities 018's
-- views and handlers use) and the stored procedures the persistence framework calls
-- (f_<Table>_New/_Update/_Delete/_FindAll/_FindById/_FindBy/_FindByRange), in the form of
-- db/summit.sql. Loading it again keeps the rows and replaces the procedures.
CREATE TABLE IF NOT EXISTS `Actividad` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdBoda` INT NULL,
  `IdTipoProd` INT NULL
);
CREATE TABLE IF NOT EXISTS `Boda` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdUsuario1` INT NULL,
  `IdUsuario2` INT NULL,
  `Fecha` DATETIME NULL
);
CREATE TABLE IF NOT EXISTS `Caracteristica` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Nombre` VARCHAR(100) NULL,
  `Detalle` VARCHAR(500) NULL,
  `IdProdSer` INT NULL
);
CREATE TABLE IF NOT EXISTS `Comentario` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdUsuario` INT NULL,
  `IdProdSer` INT NULL,
  `Comentario` VARCHAR(500) NULL,
  `Calificacion` SMALLINT NULL
);
CREATE TABLE IF NOT EXISTS `Consulta` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdUsuario` INT NULL,
  `IdProdser` INT NULL,
  `Consulta` VARCHAR(500) NULL,
  `Respuesta` VARCHAR(500) NULL,
  `Respondido` BOOLEAN NULL,
  `IdBoda` INT NULL
);
CREATE TABLE IF NOT EXISTS `Contacto` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdUsuario` INT NULL,
  `IdAmigo` INT NULL
);
CREATE TABLE IF NOT EXISTS `Contratacion` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdBoda` INT NULL,
  `IdProdSer` INT NULL,
  `Precio` DECIMAL(18,2) NULL,
  `ConfirmBoda` BOOLEAN NULL,
  `ConfirmEmpresa` BOOLEAN NULL
);
CREATE TABLE IF NOT EXISTS `Foto` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Nombre` VARCHAR(100) NULL,
  `Descripcion` VARCHAR(500) NULL,
  `IdProdSer` INT NULL,
  `Imagen` LONGBLOB NULL
);
CREATE TABLE IF NOT EXISTS `FotoBoda` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Imagen` LONGBLOB NULL,
  `IdBoda` INT NULL,
  `Nombre` VARCHAR(100) NULL
);
CREATE TABLE IF NOT EXISTS `Invitado` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Nombre` VARCHAR(100) NULL,
  `Mail` VARCHAR(100) NULL,
  `IdBoda` INT NULL
);
CREATE TABLE IF NOT EXISTS `Localidad` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdProvincia` INT NULL,
  `Nombre` VARCHAR(100) NULL
);
CREATE TABLE IF NOT EXISTS `ProdSer` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdTipo` INT NULL,
  `Precio` DECIMAL(18,2) NULL,
  `Categoria` SMALLINT NULL,
  `Descripcion` VARCHAR(500) NULL,
  `Denominacion` VARCHAR(100) NULL,
  `IdProveedor` INT NULL
);
CREATE TABLE IF NOT EXISTS `ProdSerLoc` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdProdSer` INT NULL,
  `IdLocalidad` INT NULL
);
CREATE TABLE IF NOT EXISTS `Proveedor` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Nombre` VARCHAR(100) NULL,
  `Direccion` VARCHAR(200) NULL,
  `Telefono` VARCHAR(50) NULL,
  `Mail` VARCHAR(100) NULL,
  `NombreUsuario` VARCHAR(50) NULL,
  `Contrasenia` VARCHAR(50) NULL,
  `NombreResp` VARCHAR(100) NULL,
  `ApellidoResp` VARCHAR(100) NULL,
  `DNIResp` VARCHAR(20) NULL,
  `IdProvincia` INT NULL,
  `IdLocalidad` INT NULL,
  `Activo` BOOLEAN NULL
);
CREATE TABLE IF NOT EXISTS `Provincia` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Nombre` VARCHAR(100) NULL
);
CREATE TABLE IF NOT EXISTS `SolicitudDeTipo` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `NombrePropuesto` VARCHAR(100) NULL,
  `Razon` VARCHAR(500) NULL,
  `CategPropuesta` SMALLINT NULL,
  `IdProveedor` INT NULL
);
CREATE TABLE IF NOT EXISTS `TipoProd` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Tipo` VARCHAR(100) NULL,
  `Categoria` SMALLINT NULL
);
CREATE TABLE IF NOT EXISTS `Usuario` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Nombre` VARCHAR(100) NULL,
  `Apellido` VARCHAR(100) NULL,
  `NombreUsuario` VARCHAR(50) NULL,
  `Contrasenia` VARCHAR(50) NULL,
  `Tipo` SMALLINT NULL,
  `Mail` VARCHAR(100) NULL,
  `DNI` VARCHAR(20) NULL,
  `Direccion` VARCHAR(200) NULL,
  `IdProvincia` INT NULL,
  `IdLocalidad` INT NULL,
  `IdBoda` INT NULL,
  `TipoDNI` SMALLINT NULL,
  `Sexo` SMALLINT NULL
);
DELIMITER //

DROP PROCEDURE IF EXISTS f_Actividad_New //
CREATE PROCEDURE f_Actividad_New(
  IN pIdBoda INT,
  IN pIdTipoProd INT,
  OUT pId INT)
BEGIN
  INSERT INTO `Actividad` (`IdBoda`, `IdTipoProd`)
  VALUES (pIdBoda, pIdTipoProd);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Actividad_Update //
CREATE PROCEDURE f_Actividad_Update(
  IN pId INT,
  IN pIdBoda INT,
  IN pIdTipoProd INT)
BEGIN
  UPDATE `Actividad` SET
    `IdBoda` = pIdBoda,
    `IdTipoProd` = pIdTipoProd
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Actividad_Delete //
CREATE PROCEDURE f_Actividad_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Actividad` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Actividad_FindAll //
CREATE PROCEDURE f_Actividad_FindAll()
BEGIN
  SELECT `Id`, `IdBoda`, `IdTipoProd`
  FROM `Actividad`;
END //

DROP PROCEDURE IF EXISTS f_Actividad_FindById //
CREATE PROCEDURE f_Actividad_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `IdBoda`, `IdTipoProd`
  FROM `Actividad`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Actividad_FindBy //
CREATE PROCEDURE f_Actividad_FindBy(
  IN pId INT,
  IN pIdBoda INT,
  IN pIdTipoProd INT)
BEGIN
  SELECT `Id`, `IdBoda`, `IdTipoProd`
  FROM `Actividad`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdBoda IS NULL OR `IdBoda` = pIdBoda)
    AND (pIdTipoProd IS NULL OR `IdTipoProd` = pIdTipoProd);
END //

DROP PROCEDURE IF EXISTS f_Actividad_FindByRange //
CREATE PROCEDURE f_Actividad_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdBoda_Start INT,
  IN pIdBoda_End INT,
  IN pIdBoda INT,
  IN pIdTipoProd_Start INT,
  IN pIdTipoProd_End INT,
  IN pIdTipoProd INT)
BEGIN
  SELECT `Id`, `IdBoda`, `IdTipoProd`
  FROM `Actividad`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdBoda IS NOT NULL THEN `IdBoda` = pIdBoda
         ELSE (pIdBoda_Start IS NULL OR `IdBoda` >= pIdBoda_Start) AND (pIdBoda_End IS NULL OR `IdBoda` <= pIdBoda_End) END)
    AND (CASE WHEN pIdTipoProd IS NOT NULL THEN `IdTipoProd` = pIdTipoProd
         ELSE (pIdTipoProd_Start IS NULL OR `IdTipoProd` >= pIdTipoProd_Start) AND (pIdTipoProd_End IS NULL OR `IdTipoProd` <= pIdTipoProd_End) END);
END //

DROP PROCEDURE IF EXISTS f_Boda_New //
CREATE PROCEDURE f_Boda_New(
  IN pIdUsuario1 INT,
  IN pIdUsuario2 INT,
  IN pFecha DATETIME,
  OUT pId INT)
BEGIN
  INSERT INTO `Boda` (`IdUsuario1`, `IdUsuario2`, `Fecha`)
  VALUES (pIdUsuario1, pIdUsuario2, pFecha);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Boda_Update //
CREATE PROCEDURE f_Boda_Update(
  IN pId INT,
  IN pIdUsuario1 INT,
  IN pIdUsuario2 INT,
  IN pFecha DATETIME)
BEGIN
  UPDATE `Boda` SET
    `IdUsuario1` = pIdUsuario1,
    `IdUsuario2` = pIdUsuario2,
    `Fecha` = pFecha
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Boda_Delete //
CREATE PROCEDURE f_Boda_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Boda` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Boda_FindAll //
CREATE PROCEDURE f_Boda_FindAll()
BEGIN
  SELECT `Id`, `IdUsuario1`, `IdUsuario2`, `Fecha`
  FROM `Boda`;
END //

DROP PROCEDURE IF EXISTS f_Boda_FindById //
CREATE PROCEDURE f_Boda_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `IdUsuario1`, `IdUsuario2`, `Fecha`
  FROM `Boda`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Boda_FindBy //
CREATE PROCEDURE f_Boda_FindBy(
  IN pId INT,
  IN pIdUsuario1 INT,
  IN pIdUsuario2 INT,
  IN pFecha DATETIME)
BEGIN
  SELECT `Id`, `IdUsuario1`, `IdUsuario2`, `Fecha`
  FROM `Boda`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdUsuario1 IS NULL OR `IdUsuario1` = pIdUsuario1)
    AND (pIdUsuario2 IS NULL OR `IdUsuario2` = pIdUsuario2)
    AND (pFecha IS NULL OR `Fecha` = pFecha);
END //

DROP PROCEDURE IF EXISTS f_Boda_FindByRange //
CREATE PROCEDURE f_Boda_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdUsuario1_Start INT,
  IN pIdUsuario1_End INT,
  IN pIdUsuario1 INT,
  IN pIdUsuario2_Start INT,
  IN pIdUsuario2_End INT,
  IN pIdUsuario2 INT,
  IN pFecha_Start DATETIME,
  IN pFecha_End DATETIME,
  IN pFecha DATETIME)
BEGIN
  SELECT `Id`, `IdUsuario1`, `IdUsuario2`, `Fecha`
  FROM `Boda`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdUsuario1 IS NOT NULL THEN `IdUsuario1` = pIdUsuario1
         ELSE (pIdUsuario1_Start IS NULL OR `IdUsuario1` >= pIdUsuario1_Start) AND (pIdUsuario1_End IS NULL OR `IdUsuario1` <= pIdUsuario1_End) END)
    AND (CASE WHEN pIdUsuario2 IS NOT NULL THEN `IdUsuario2` = pIdUsuario2
         ELSE (pIdUsuario2_Start IS NULL OR `IdUsuario2` >= pIdUsuario2_Start) AND (pIdUsuario2_End IS NULL OR `IdUsuario2` <= pIdUsuario2_End) END)
    AND (CASE WHEN pFecha IS NOT NULL THEN `Fecha` = pFecha
         ELSE (pFecha_Start IS NULL OR `Fecha` >= pFecha_Start) AND (pFecha_End IS NULL OR `Fecha` <= pFecha_End) END);
END //

DROP PROCEDURE IF EXISTS f_Caracteristica_New //
CREATE PROCEDURE f_Caracteristica_New(
  IN pNombre VARCHAR(100),
  IN pDetalle VARCHAR(500),
  IN pIdProdSer INT,
  OUT pId INT)
BEGIN
  INSERT INTO `Caracteristica` (`Nombre`, `Detalle`, `IdProdSer`)
  VALUES (pNombre, pDetalle, pIdProdSer);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Caracteristica_Update //
CREATE PROCEDURE f_Caracteristica_Update(
  IN pId INT,
  IN pNombre VARCHAR(100),
  IN pDetalle VARCHAR(500),
  IN pIdProdSer INT)
BEGIN
  UPDATE `Caracteristica` SET
    `Nombre` = pNombre,
    `Detalle` = pDetalle,
    `IdProdSer` = pIdProdSer
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Caracteristica_Delete //
CREATE PROCEDURE f_Caracteristica_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Caracteristica` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Caracteristica_FindAll //
CREATE PROCEDURE f_Caracteristica_FindAll()
BEGIN
  SELECT `Id`, `Nombre`, `Detalle`, `IdProdSer`
  FROM `Caracteristica`;
END //

DROP PROCEDURE IF EXISTS f_Caracteristica_FindById //
CREATE PROCEDURE f_Caracteristica_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `Nombre`, `Detalle`, `IdProdSer`
  FROM `Caracteristica`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Caracteristica_FindBy //
CREATE PROCEDURE f_Caracteristica_FindBy(
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pDetalle_ExactMatching INT,
  IN pDetalle VARCHAR(500),
  IN pIdProdSer INT)
BEGIN
  SELECT `Id`, `Nombre`, `Detalle`, `IdProdSer`
  FROM `Caracteristica`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pDetalle IS NULL OR `Detalle` LIKE CASE pDetalle_ExactMatching WHEN 1 THEN pDetalle ELSE CONCAT('%', pDetalle, '%') END)
    AND (pIdProdSer IS NULL OR `IdProdSer` = pIdProdSer);
END //

DROP PROCEDURE IF EXISTS f_Caracteristica_FindByRange //
CREATE PROCEDURE f_Caracteristica_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pDetalle_ExactMatching INT,
  IN pDetalle VARCHAR(500),
  IN pIdProdSer_Start INT,
  IN pIdProdSer_End INT,
  IN pIdProdSer INT)
BEGIN
  SELECT `Id`, `Nombre`, `Detalle`, `IdProdSer`
  FROM `Caracteristica`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pDetalle IS NULL OR `Detalle` LIKE CASE pDetalle_ExactMatching WHEN 1 THEN pDetalle ELSE CONCAT('%', pDetalle, '%') END)
    AND (CASE WHEN pIdProdSer IS NOT NULL THEN `IdProdSer` = pIdProdSer
         ELSE (pIdProdSer_Start IS NULL OR `IdProdSer` >= pIdProdSer_Start) AND (pIdProdSer_End IS NULL OR `IdProdSer` <= pIdProdSer_End) END);
END //

DROP PROCEDURE IF EXISTS f_Comentario_New //
CREATE PROCEDURE f_Comentario_New(
  IN pIdUsuario INT,
  IN pIdProdSer INT,
  IN pComentario VARCHAR(500),
  IN pCalificacion SMALLINT,
  OUT pId INT)
BEGIN
  INSERT INTO `Comentario` (`IdUsuario`, `IdProdSer`, `Comentario`, `Calificacion`)
  VALUES (pIdUsuario, pIdProdSer, pComentario, pCalificacion);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Comentario_Update //
CREATE PROCEDURE f_Comentario_Update(
  IN pId INT,
  IN pIdUsuario INT,
  IN pIdProdSer INT,
  IN pComentario VARCHAR(500),
  IN pCalificacion SMALLINT)
BEGIN
  UPDATE `Comentario` SET
    `IdUsuario` = pIdUsuario,
    `IdProdSer` = pIdProdSer,
    `Comentario` = pComentario,
    `Calificacion` = pCalificacion
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Comentario_Delete //
CREATE PROCEDURE f_Comentario_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Comentario` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Comentario_FindAll //
CREATE PROCEDURE f_Comentario_FindAll()
BEGIN
  SELECT `Id`, `IdUsuario`, `IdProdSer`, `Comentario`, `Calificacion`
  FROM `Comentario`;
END //

DROP PROCEDURE IF EXISTS f_Comentario_FindById //
CREATE PROCEDURE f_Comentario_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `IdUsuario`, `IdProdSer`, `Comentario`, `Calificacion`
  FROM `Comentario`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Comentario_FindBy //
CREATE PROCEDURE f_Comentario_FindBy(
  IN pId INT,
  IN pIdUsuario INT,
  IN pIdProdSer INT,
  IN pComentario_ExactMatching INT,
  IN pComentario VARCHAR(500),
  IN pCalificacion SMALLINT)
BEGIN
  SELECT `Id`, `IdUsuario`, `IdProdSer`, `Comentario`, `Calificacion`
  FROM `Comentario`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdUsuario IS NULL OR `IdUsuario` = pIdUsuario)
    AND (pIdProdSer IS NULL OR `IdProdSer` = pIdProdSer)
    AND (pComentario IS NULL OR `Comentario` LIKE CASE pComentario_ExactMatching WHEN 1 THEN pComentario ELSE CONCAT('%', pComentario, '%') END)
    AND (pCalificacion IS NULL OR `Calificacion` = pCalificacion);
END //

DROP PROCEDURE IF EXISTS f_Comentario_FindByRange //
CREATE PROCEDURE f_Comentario_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdUsuario_Start INT,
  IN pIdUsuario_End INT,
  IN pIdUsuario INT,
  IN pIdProdSer_Start INT,
  IN pIdProdSer_End INT,
  IN pIdProdSer INT,
  IN pComentario_ExactMatching INT,
  IN pComentario VARCHAR(500),
  IN pCalificacion_Start SMALLINT,
  IN pCalificacion_End SMALLINT,
  IN pCalificacion SMALLINT)
BEGIN
  SELECT `Id`, `IdUsuario`, `IdProdSer`, `Comentario`, `Calificacion`
  FROM `Comentario`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdUsuario IS NOT NULL THEN `IdUsuario` = pIdUsuario
         ELSE (pIdUsuario_Start IS NULL OR `IdUsuario` >= pIdUsuario_Start) AND (pIdUsuario_End IS NULL OR `IdUsuario` <= pIdUsuario_End) END)
    AND (CASE WHEN pIdProdSer IS NOT NULL THEN `IdProdSer` = pIdProdSer
         ELSE (pIdProdSer_Start IS NULL OR `IdProdSer` >= pIdProdSer_Start) AND (pIdProdSer_End IS NULL OR `IdProdSer` <= pIdProdSer_End) END)
    AND (pComentario IS NULL OR `Comentario` LIKE CASE pComentario_ExactMatching WHEN 1 THEN pComentario ELSE CONCAT('%', pComentario, '%') END)
    AND (CASE WHEN pCalificacion IS NOT NULL THEN `Calificacion` = pCalificacion
         ELSE (pCalificacion_Start IS NULL OR `Calificacion` >= pCalificacion_Start) AND (pCalificacion_End IS NULL OR `Calificacion` <= pCalificacion_End) END);
END //

DROP PROCEDURE IF EXISTS f_Consulta_New //
CREATE PROCEDURE f_Consulta_New(
  IN pIdUsuario INT,
  IN pIdProdser INT,
  IN pConsulta VARCHAR(500),
  IN pRespuesta VARCHAR(500),
  IN pRespondido BOOLEAN,
  IN pIdBoda INT,
  OUT pId INT)
BEGIN
  INSERT INTO `Consulta` (`IdUsuario`, `IdProdser`, `Consulta`, `Respuesta`, `Respondido`, `IdBoda`)
  VALUES (pIdUsuario, pIdProdser, pConsulta, pRespuesta, pRespondido, pIdBoda);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Consulta_Update //
CREATE PROCEDURE f_Consulta_Update(
  IN pId INT,
  IN pIdUsuario INT,
  IN pIdProdser INT,
  IN pConsulta VARCHAR(500),
  IN pRespuesta VARCHAR(500),
  IN pRespondido BOOLEAN,
  IN pIdBoda INT)
BEGIN
  UPDATE `Consulta` SET
    `IdUsuario` = pIdUsuario,
    `IdProdser` = pIdProdser,
    `Consulta` = pConsulta,
    `Respuesta` = pRespuesta,
    `Respondido` = pRespondido,
    `IdBoda` = pIdBoda
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Consulta_Delete //
CREATE PROCEDURE f_Consulta_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Consulta` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Consulta_FindAll //
CREATE PROCEDURE f_Consulta_FindAll()
BEGIN
  SELECT `Id`, `IdUsuario`, `IdProdser`, `Consulta`, `Respuesta`, `Respondido`, `IdBoda`
  FROM `Consulta`;
END //

DROP PROCEDURE IF EXISTS f_Consulta_FindById //
CREATE PROCEDURE f_Consulta_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `IdUsuario`, `IdProdser`, `Consulta`, `Respuesta`, `Respondido`, `IdBoda`
  FROM `Consulta`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Consulta_FindBy //
CREATE PROCEDURE f_Consulta_FindBy(
  IN pId INT,
  IN pIdUsuario INT,
  IN pIdProdser INT,
  IN pConsulta_ExactMatching INT,
  IN pConsulta VARCHAR(500),
  IN pRespuesta_ExactMatching INT,
  IN pRespuesta VARCHAR(500),
  IN pRespondido BOOLEAN,
  IN pIdBoda INT)
BEGIN
  SELECT `Id`, `IdUsuario`, `IdProdser`, `Consulta`, `Respuesta`, `Respondido`, `IdBoda`
  FROM `Consulta`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdUsuario IS NULL OR `IdUsuario` = pIdUsuario)
    AND (pIdProdser IS NULL OR `IdProdser` = pIdProdser)
    AND (pConsulta IS NULL OR `Consulta` LIKE CASE pConsulta_ExactMatching WHEN 1 THEN pConsulta ELSE CONCAT('%', pConsulta, '%') END)
    AND (pRespuesta IS NULL OR `Respuesta` LIKE CASE pRespuesta_ExactMatching WHEN 1 THEN pRespuesta ELSE CONCAT('%', pRespuesta, '%') END)
    AND (pRespondido IS NULL OR `Respondido` = pRespondido)
    AND (pIdBoda IS NULL OR `IdBoda` = pIdBoda);
END //

DROP PROCEDURE IF EXISTS f_Consulta_FindByRange //
CREATE PROCEDURE f_Consulta_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdUsuario_Start INT,
  IN pIdUsuario_End INT,
  IN pIdUsuario INT,
  IN pIdProdser_Start INT,
  IN pIdProdser_End INT,
  IN pIdProdser INT,
  IN pConsulta_ExactMatching INT,
  IN pConsulta VARCHAR(500),
  IN pRespuesta_ExactMatching INT,
  IN pRespuesta VARCHAR(500),
  IN pRespondido BOOLEAN,
  IN pIdBoda_Start INT,
  IN pIdBoda_End INT,
  IN pIdBoda INT)
BEGIN
  SELECT `Id`, `IdUsuario`, `IdProdser`, `Consulta`, `Respuesta`, `Respondido`, `IdBoda`
  FROM `Consulta`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdUsuario IS NOT NULL THEN `IdUsuario` = pIdUsuario
         ELSE (pIdUsuario_Start IS NULL OR `IdUsuario` >= pIdUsuario_Start) AND (pIdUsuario_End IS NULL OR `IdUsuario` <= pIdUsuario_End) END)
    AND (CASE WHEN pIdProdser IS NOT NULL THEN `IdProdser` = pIdProdser
         ELSE (pIdProdser_Start IS NULL OR `IdProdser` >= pIdProdser_Start) AND (pIdProdser_End IS NULL OR `IdProdser` <= pIdProdser_End) END)
    AND (pConsulta IS NULL OR `Consulta` LIKE CASE pConsulta_ExactMatching WHEN 1 THEN pConsulta ELSE CONCAT('%', pConsulta, '%') END)
    AND (pRespuesta IS NULL OR `Respuesta` LIKE CASE pRespuesta_ExactMatching WHEN 1 THEN pRespuesta ELSE CONCAT('%', pRespuesta, '%') END)
    AND (pRespondido IS NULL OR `Respondido` = pRespondido)
    AND (CASE WHEN pIdBoda IS NOT NULL THEN `IdBoda` = pIdBoda
         ELSE (pIdBoda_Start IS NULL OR `IdBoda` >= pIdBoda_Start) AND (pIdBoda_End IS NULL OR `IdBoda` <= pIdBoda_End) END);
END //

DROP PROCEDURE IF EXISTS f_Contacto_New //
CREATE PROCEDURE f_Contacto_New(
  IN pIdUsuario INT,
  IN pIdAmigo INT,
  OUT pId INT)
BEGIN
  INSERT INTO `Contacto` (`IdUsuario`, `IdAmigo`)
  VALUES (pIdUsuario, pIdAmigo);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Contacto_Update //
CREATE PROCEDURE f_Contacto_Update(
  IN pId INT,
  IN pIdUsuario INT,
  IN pIdAmigo INT)
BEGIN
  UPDATE `Contacto` SET
    `IdUsuario` = pIdUsuario,
    `IdAmigo` = pIdAmigo
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Contacto_Delete //
CREATE PROCEDURE f_Contacto_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Contacto` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Contacto_FindAll //
CREATE PROCEDURE f_Contacto_FindAll()
BEGIN
  SELECT `Id`, `IdUsuario`, `IdAmigo`
  FROM `Contacto`;
END //

DROP PROCEDURE IF EXISTS f_Contacto_FindById //
CREATE PROCEDURE f_Contacto_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `IdUsuario`, `IdAmigo`
  FROM `Contacto`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Contacto_FindBy //
CREATE PROCEDURE f_Contacto_FindBy(
  IN pId INT,
  IN pIdUsuario INT,
  IN pIdAmigo INT)
BEGIN
  SELECT `Id`, `IdUsuario`, `IdAmigo`
  FROM `Contacto`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdUsuario IS NULL OR `IdUsuario` = pIdUsuario)
    AND (pIdAmigo IS NULL OR `IdAmigo` = pIdAmigo);
END //

DROP PROCEDURE IF EXISTS f_Contacto_FindByRange //
CREATE PROCEDURE f_Contacto_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdUsuario_Start INT,
  IN pIdUsuario_End INT,
  IN pIdUsuario INT,
  IN pIdAmigo_Start INT,
  IN pIdAmigo_End INT,
  IN pIdAmigo INT)
BEGIN
  SELECT `Id`, `IdUsuario`, `IdAmigo`
  FROM `Contacto`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdUsuario IS NOT NULL THEN `IdUsuario` = pIdUsuario
         ELSE (pIdUsuario_Start IS NULL OR `IdUsuario` >= pIdUsuario_Start) AND (pIdUsuario_End IS NULL OR `IdUsuario` <= pIdUsuario_End) END)
    AND (CASE WHEN pIdAmigo IS NOT NULL THEN `IdAmigo` = pIdAmigo
         ELSE (pIdAmigo_Start IS NULL OR `IdAmigo` >= pIdAmigo_Start) AND (pIdAmigo_End IS NULL OR `IdAmigo` <= pIdAmigo_End) END);
END //

DROP PROCEDURE IF EXISTS f_Contratacion_New //
CREATE PROCEDURE f_Contratacion_New(
  IN pIdBoda INT,
  IN pIdProdSer INT,
  IN pPrecio DECIMAL(18,2),
  IN pConfirmBoda BOOLEAN,
  IN pConfirmEmpresa BOOLEAN,
  OUT pId INT)
BEGIN
  INSERT INTO `Contratacion` (`IdBoda`, `IdProdSer`, `Precio`, `ConfirmBoda`, `ConfirmEmpresa`)
  VALUES (pIdBoda, pIdProdSer, pPrecio, pConfirmBoda, pConfirmEmpresa);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Contratacion_Update //
CREATE PROCEDURE f_Contratacion_Update(
  IN pId INT,
  IN pIdBoda INT,
  IN pIdProdSer INT,
  IN pPrecio DECIMAL(18,2),
  IN pConfirmBoda BOOLEAN,
  IN pConfirmEmpresa BOOLEAN)
BEGIN
  UPDATE `Contratacion` SET
    `IdBoda` = pIdBoda,
    `IdProdSer` = pIdProdSer,
    `Precio` = pPrecio,
    `ConfirmBoda` = pConfirmBoda,
    `ConfirmEmpresa` = pConfirmEmpresa
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Contratacion_Delete //
CREATE PROCEDURE f_Contratacion_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Contratacion` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Contratacion_FindAll //
CREATE PROCEDURE f_Contratacion_FindAll()
BEGIN
  SELECT `Id`, `IdBoda`, `IdProdSer`, `Precio`, `ConfirmBoda`, `ConfirmEmpresa`
  FROM `Contratacion`;
END //

DROP PROCEDURE IF EXISTS f_Contratacion_FindById //
CREATE PROCEDURE f_Contratacion_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `IdBoda`, `IdProdSer`, `Precio`, `ConfirmBoda`, `ConfirmEmpresa`
  FROM `Contratacion`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Contratacion_FindBy //
CREATE PROCEDURE f_Contratacion_FindBy(
  IN pId INT,
  IN pIdBoda INT,
  IN pIdProdSer INT,
  IN pPrecio DECIMAL(18,2),
  IN pConfirmBoda BOOLEAN,
  IN pConfirmEmpresa BOOLEAN)
BEGIN
  SELECT `Id`, `IdBoda`, `IdProdSer`, `Precio`, `ConfirmBoda`, `ConfirmEmpresa`
  FROM `Contratacion`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdBoda IS NULL OR `IdBoda` = pIdBoda)
    AND (pIdProdSer IS NULL OR `IdProdSer` = pIdProdSer)
    AND (pPrecio IS NULL OR `Precio` = pPrecio)
    AND (pConfirmBoda IS NULL OR `ConfirmBoda` = pConfirmBoda)
    AND (pConfirmEmpresa IS NULL OR `ConfirmEmpresa` = pConfirmEmpresa);
END //

DROP PROCEDURE IF EXISTS f_Contratacion_FindByRange //
CREATE PROCEDURE f_Contratacion_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdBoda_Start INT,
  IN pIdBoda_End INT,
  IN pIdBoda INT,
  IN pIdProdSer_Start INT,
  IN pIdProdSer_End INT,
  IN pIdProdSer INT,
  IN pPrecio_Start DECIMAL(18,2),
  IN pPrecio_End DECIMAL(18,2),
  IN pPrecio DECIMAL(18,2),
  IN pConfirmBoda BOOLEAN,
  IN pConfirmEmpresa BOOLEAN)
BEGIN
  SELECT `Id`, `IdBoda`, `IdProdSer`, `Precio`, `ConfirmBoda`, `ConfirmEmpresa`
  FROM `Contratacion`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdBoda IS NOT NULL THEN `IdBoda` = pIdBoda
         ELSE (pIdBoda_Start IS NULL OR `IdBoda` >= pIdBoda_Start) AND (pIdBoda_End IS NULL OR `IdBoda` <= pIdBoda_End) END)
    AND (CASE WHEN pIdProdSer IS NOT NULL THEN `IdProdSer` = pIdProdSer
         ELSE (pIdProdSer_Start IS NULL OR `IdProdSer` >= pIdProdSer_Start) AND (pIdProdSer_End IS NULL OR `IdProdSer` <= pIdProdSer_End) END)
    AND (CASE WHEN pPrecio IS NOT NULL THEN `Precio` = pPrecio
         ELSE (pPrecio_Start IS NULL OR `Precio` >= pPrecio_Start) AND (pPrecio_End IS NULL OR `Precio` <= pPrecio_End) END)
    AND (pConfirmBoda IS NULL OR `ConfirmBoda` = pConfirmBoda)
    AND (pConfirmEmpresa IS NULL OR `ConfirmEmpresa` = pConfirmEmpresa);
END //

DROP PROCEDURE IF EXISTS f_Foto_New //
CREATE PROCEDURE f_Foto_New(
  IN pNombre VARCHAR(100),
  IN pDescripcion VARCHAR(500),
  IN pIdProdSer INT,
  IN pImagen LONGBLOB,
  OUT pId INT)
BEGIN
  INSERT INTO `Foto` (`Nombre`, `Descripcion`, `IdProdSer`, `Imagen`)
  VALUES (pNombre, pDescripcion, pIdProdSer, pImagen);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Foto_Update //
CREATE PROCEDURE f_Foto_Update(
  IN pId INT,
  IN pNombre VARCHAR(100),
  IN pDescripcion VARCHAR(500),
  IN pIdProdSer INT,
  IN pImagen LONGBLOB)
BEGIN
  UPDATE `Foto` SET
    `Nombre` = pNombre,
    `Descripcion` = pDescripcion,
    `IdProdSer` = pIdProdSer,
    `Imagen` = pImagen
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Foto_Delete //
CREATE PROCEDURE f_Foto_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Foto` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Foto_FindAll //
CREATE PROCEDURE f_Foto_FindAll()
BEGIN
  SELECT `Id`, `Nombre`, `Descripcion`, `IdProdSer`, `Imagen`
  FROM `Foto`;
END //

DROP PROCEDURE IF EXISTS f_Foto_FindById //
CREATE PROCEDURE f_Foto_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `Nombre`, `Descripcion`, `IdProdSer`, `Imagen`
  FROM `Foto`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Foto_FindBy //
CREATE PROCEDURE f_Foto_FindBy(
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pDescripcion_ExactMatching INT,
  IN pDescripcion VARCHAR(500),
  IN pIdProdSer INT)
BEGIN
  SELECT `Id`, `Nombre`, `Descripcion`, `IdProdSer`, `Imagen`
  FROM `Foto`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pDescripcion IS NULL OR `Descripcion` LIKE CASE pDescripcion_ExactMatching WHEN 1 THEN pDescripcion ELSE CONCAT('%', pDescripcion, '%') END)
    AND (pIdProdSer IS NULL OR `IdProdSer` = pIdProdSer);
END //

DROP PROCEDURE IF EXISTS f_Foto_FindByRange //
CREATE PROCEDURE f_Foto_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pDescripcion_ExactMatching INT,
  IN pDescripcion VARCHAR(500),
  IN pIdProdSer_Start INT,
  IN pIdProdSer_End INT,
  IN pIdProdSer INT)
BEGIN
  SELECT `Id`, `Nombre`, `Descripcion`, `IdProdSer`, `Imagen`
  FROM `Foto`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pDescripcion IS NULL OR `Descripcion` LIKE CASE pDescripcion_ExactMatching WHEN 1 THEN pDescripcion ELSE CONCAT('%', pDescripcion, '%') END)
    AND (CASE WHEN pIdProdSer IS NOT NULL THEN `IdProdSer` = pIdProdSer
         ELSE (pIdProdSer_Start IS NULL OR `IdProdSer` >= pIdProdSer_Start) AND (pIdProdSer_End IS NULL OR `IdProdSer` <= pIdProdSer_End) END);
END //

DROP PROCEDURE IF EXISTS f_FotoBoda_New //
CREATE PROCEDURE f_FotoBoda_New(
  IN pImagen LONGBLOB,
  IN pIdBoda INT,
  IN pNombre VARCHAR(100),
  OUT pId INT)
BEGIN
  INSERT INTO `FotoBoda` (`Imagen`, `IdBoda`, `Nombre`)
  VALUES (pImagen, pIdBoda, pNombre);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_FotoBoda_Update //
CREATE PROCEDURE f_FotoBoda_Update(
  IN pId INT,
  IN pImagen LONGBLOB,
  IN pIdBoda INT,
  IN pNombre VARCHAR(100))
BEGIN
  UPDATE `FotoBoda` SET
    `Imagen` = pImagen,
    `IdBoda` = pIdBoda,
    `Nombre` = pNombre
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_FotoBoda_Delete //
CREATE PROCEDURE f_FotoBoda_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `FotoBoda` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_FotoBoda_FindAll //
CREATE PROCEDURE f_FotoBoda_FindAll()
BEGIN
  SELECT `Id`, `Imagen`, `IdBoda`, `Nombre`
  FROM `FotoBoda`;
END //

DROP PROCEDURE IF EXISTS f_FotoBoda_FindById //
CREATE PROCEDURE f_FotoBoda_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `Imagen`, `IdBoda`, `Nombre`
  FROM `FotoBoda`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_FotoBoda_FindBy //
CREATE PROCEDURE f_FotoBoda_FindBy(
  IN pId INT,
  IN pIdBoda INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100))
BEGIN
  SELECT `Id`, `Imagen`, `IdBoda`, `Nombre`
  FROM `FotoBoda`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdBoda IS NULL OR `IdBoda` = pIdBoda)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END);
END //

DROP PROCEDURE IF EXISTS f_FotoBoda_FindByRange //
CREATE PROCEDURE f_FotoBoda_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdBoda_Start INT,
  IN pIdBoda_End INT,
  IN pIdBoda INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100))
BEGIN
  SELECT `Id`, `Imagen`, `IdBoda`, `Nombre`
  FROM `FotoBoda`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdBoda IS NOT NULL THEN `IdBoda` = pIdBoda
         ELSE (pIdBoda_Start IS NULL OR `IdBoda` >= pIdBoda_Start) AND (pIdBoda_End IS NULL OR `IdBoda` <= pIdBoda_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END);
END //

DROP PROCEDURE IF EXISTS f_Invitado_New //
CREATE PROCEDURE f_Invitado_New(
  IN pNombre VARCHAR(100),
  IN pMail VARCHAR(100),
  IN pIdBoda INT,
  OUT pId INT)
BEGIN
  INSERT INTO `Invitado` (`Nombre`, `Mail`, `IdBoda`)
  VALUES (pNombre, pMail, pIdBoda);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Invitado_Update //
CREATE PROCEDURE f_Invitado_Update(
  IN pId INT,
  IN pNombre VARCHAR(100),
  IN pMail VARCHAR(100),
  IN pIdBoda INT)
BEGIN
  UPDATE `Invitado` SET
    `Nombre` = pNombre,
    `Mail` = pMail,
    `IdBoda` = pIdBoda
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Invitado_Delete //
CREATE PROCEDURE f_Invitado_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Invitado` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Invitado_FindAll //
CREATE PROCEDURE f_Invitado_FindAll()
BEGIN
  SELECT `Id`, `Nombre`, `Mail`, `IdBoda`
  FROM `Invitado`;
END //

DROP PROCEDURE IF EXISTS f_Invitado_FindById //
CREATE PROCEDURE f_Invitado_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `Nombre`, `Mail`, `IdBoda`
  FROM `Invitado`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Invitado_FindBy //
CREATE PROCEDURE f_Invitado_FindBy(
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pMail_ExactMatching INT,
  IN pMail VARCHAR(100),
  IN pIdBoda INT)
BEGIN
  SELECT `Id`, `Nombre`, `Mail`, `IdBoda`
  FROM `Invitado`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pMail IS NULL OR `Mail` LIKE CASE pMail_ExactMatching WHEN 1 THEN pMail ELSE CONCAT('%', pMail, '%') END)
    AND (pIdBoda IS NULL OR `IdBoda` = pIdBoda);
END //

DROP PROCEDURE IF EXISTS f_Invitado_FindByRange //
CREATE PROCEDURE f_Invitado_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pMail_ExactMatching INT,
  IN pMail VARCHAR(100),
  IN pIdBoda_Start INT,
  IN pIdBoda_End INT,
  IN pIdBoda INT)
BEGIN
  SELECT `Id`, `Nombre`, `Mail`, `IdBoda`
  FROM `Invitado`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pMail IS NULL OR `Mail` LIKE CASE pMail_ExactMatching WHEN 1 THEN pMail ELSE CONCAT('%', pMail, '%') END)
    AND (CASE WHEN pIdBoda IS NOT NULL THEN `IdBoda` = pIdBoda
         ELSE (pIdBoda_Start IS NULL OR `IdBoda` >= pIdBoda_Start) AND (pIdBoda_End IS NULL OR `IdBoda` <= pIdBoda_End) END);
END //

DROP PROCEDURE IF EXISTS f_Localidad_New //
CREATE PROCEDURE f_Localidad_New(
  IN pIdProvincia INT,
  IN pNombre VARCHAR(100),
  OUT pId INT)
BEGIN
  INSERT INTO `Localidad` (`IdProvincia`, `Nombre`)
  VALUES (pIdProvincia, pNombre);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Localidad_Update //
CREATE PROCEDURE f_Localidad_Update(
  IN pId INT,
  IN pIdProvincia INT,
  IN pNombre VARCHAR(100))
BEGIN
  UPDATE `Localidad` SET
    `IdProvincia` = pIdProvincia,
    `Nombre` = pNombre
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Localidad_Delete //
CREATE PROCEDURE f_Localidad_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Localidad` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Localidad_FindAll //
CREATE PROCEDURE f_Localidad_FindAll()
BEGIN
  SELECT `Id`, `IdProvincia`, `Nombre`
  FROM `Localidad`;
END //

DROP PROCEDURE IF EXISTS f_Localidad_FindById //
CREATE PROCEDURE f_Localidad_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `IdProvincia`, `Nombre`
  FROM `Localidad`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Localidad_FindBy //
CREATE PROCEDURE f_Localidad_FindBy(
  IN pId INT,
  IN pIdProvincia INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100))
BEGIN
  SELECT `Id`, `IdProvincia`, `Nombre`
  FROM `Localidad`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdProvincia IS NULL OR `IdProvincia` = pIdProvincia)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END);
END //

DROP PROCEDURE IF EXISTS f_Localidad_FindByRange //
CREATE PROCEDURE f_Localidad_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdProvincia_Start INT,
  IN pIdProvincia_End INT,
  IN pIdProvincia INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100))
BEGIN
  SELECT `Id`, `IdProvincia`, `Nombre`
  FROM `Localidad`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdProvincia IS NOT NULL THEN `IdProvincia` = pIdProvincia
         ELSE (pIdProvincia_Start IS NULL OR `IdProvincia` >= pIdProvincia_Start) AND (pIdProvincia_End IS NULL OR `IdProvincia` <= pIdProvincia_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END);
END //

DROP PROCEDURE IF EXISTS f_ProdSer_New //
CREATE PROCEDURE f_ProdSer_New(
  IN pIdTipo INT,
  IN pPrecio DECIMAL(18,2),
  IN pCategoria SMALLINT,
  IN pDescripcion VARCHAR(500),
  IN pDenominacion VARCHAR(100),
  IN pIdProveedor INT,
  OUT pId INT)
BEGIN
  INSERT INTO `ProdSer` (`IdTipo`, `Precio`, `Categoria`, `Descripcion`, `Denominacion`, `IdProveedor`)
  VALUES (pIdTipo, pPrecio, pCategoria, pDescripcion, pDenominacion, pIdProveedor);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_ProdSer_Update //
CREATE PROCEDURE f_ProdSer_Update(
  IN pId INT,
  IN pIdTipo INT,
  IN pPrecio DECIMAL(18,2),
  IN pCategoria SMALLINT,
  IN pDescripcion VARCHAR(500),
  IN pDenominacion VARCHAR(100),
  IN pIdProveedor INT)
BEGIN
  UPDATE `ProdSer` SET
    `IdTipo` = pIdTipo,
    `Precio` = pPrecio,
    `Categoria` = pCategoria,
    `Descripcion` = pDescripcion,
    `Denominacion` = pDenominacion,
    `IdProveedor` = pIdProveedor
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ProdSer_Delete //
CREATE PROCEDURE f_ProdSer_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `ProdSer` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ProdSer_FindAll //
CREATE PROCEDURE f_ProdSer_FindAll()
BEGIN
  SELECT `Id`, `IdTipo`, `Precio`, `Categoria`, `Descripcion`, `Denominacion`, `IdProveedor`
  FROM `ProdSer`;
END //

DROP PROCEDURE IF EXISTS f_ProdSer_FindById //
CREATE PROCEDURE f_ProdSer_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `IdTipo`, `Precio`, `Categoria`, `Descripcion`, `Denominacion`, `IdProveedor`
  FROM `ProdSer`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ProdSer_FindBy //
CREATE PROCEDURE f_ProdSer_FindBy(
  IN pId INT,
  IN pIdTipo INT,
  IN pPrecio DECIMAL(18,2),
  IN pCategoria SMALLINT,
  IN pDescripcion_ExactMatching INT,
  IN pDescripcion VARCHAR(500),
  IN pDenominacion_ExactMatching INT,
  IN pDenominacion VARCHAR(100),
  IN pIdProveedor INT)
BEGIN
  SELECT `Id`, `IdTipo`, `Precio`, `Categoria`, `Descripcion`, `Denominacion`, `IdProveedor`
  FROM `ProdSer`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdTipo IS NULL OR `IdTipo` = pIdTipo)
    AND (pPrecio IS NULL OR `Precio` = pPrecio)
    AND (pCategoria IS NULL OR `Categoria` = pCategoria)
    AND (pDescripcion IS NULL OR `Descripcion` LIKE CASE pDescripcion_ExactMatching WHEN 1 THEN pDescripcion ELSE CONCAT('%', pDescripcion, '%') END)
    AND (pDenominacion IS NULL OR `Denominacion` LIKE CASE pDenominacion_ExactMatching WHEN 1 THEN pDenominacion ELSE CONCAT('%', pDenominacion, '%') END)
    AND (pIdProveedor IS NULL OR `IdProveedor` = pIdProveedor);
END //

DROP PROCEDURE IF EXISTS f_ProdSer_FindByRange //
CREATE PROCEDURE f_ProdSer_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdTipo_Start INT,
  IN pIdTipo_End INT,
  IN pIdTipo INT,
  IN pPrecio_Start DECIMAL(18,2),
  IN pPrecio_End DECIMAL(18,2),
  IN pPrecio DECIMAL(18,2),
  IN pCategoria_Start SMALLINT,
  IN pCategoria_End SMALLINT,
  IN pCategoria SMALLINT,
  IN pDescripcion_ExactMatching INT,
  IN pDescripcion VARCHAR(500),
  IN pDenominacion_ExactMatching INT,
  IN pDenominacion VARCHAR(100),
  IN pIdProveedor_Start INT,
  IN pIdProveedor_End INT,
  IN pIdProveedor INT)
BEGIN
  SELECT `Id`, `IdTipo`, `Precio`, `Categoria`, `Descripcion`, `Denominacion`, `IdProveedor`
  FROM `ProdSer`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdTipo IS NOT NULL THEN `IdTipo` = pIdTipo
         ELSE (pIdTipo_Start IS NULL OR `IdTipo` >= pIdTipo_Start) AND (pIdTipo_End IS NULL OR `IdTipo` <= pIdTipo_End) END)
    AND (CASE WHEN pPrecio IS NOT NULL THEN `Precio` = pPrecio
         ELSE (pPrecio_Start IS NULL OR `Precio` >= pPrecio_Start) AND (pPrecio_End IS NULL OR `Precio` <= pPrecio_End) END)
    AND (CASE WHEN pCategoria IS NOT NULL THEN `Categoria` = pCategoria
         ELSE (pCategoria_Start IS NULL OR `Categoria` >= pCategoria_Start) AND (pCategoria_End IS NULL OR `Categoria` <= pCategoria_End) END)
    AND (pDescripcion IS NULL OR `Descripcion` LIKE CASE pDescripcion_ExactMatching WHEN 1 THEN pDescripcion ELSE CONCAT('%', pDescripcion, '%') END)
    AND (pDenominacion IS NULL OR `Denominacion` LIKE CASE pDenominacion_ExactMatching WHEN 1 THEN pDenominacion ELSE CONCAT('%', pDenominacion, '%') END)
    AND (CASE WHEN pIdProveedor IS NOT NULL THEN `IdProveedor` = pIdProveedor
         ELSE (pIdProveedor_Start IS NULL OR `IdProveedor` >= pIdProveedor_Start) AND (pIdProveedor_End IS NULL OR `IdProveedor` <= pIdProveedor_End) END);
END //

DROP PROCEDURE IF EXISTS f_ProdSerLoc_New //
CREATE PROCEDURE f_ProdSerLoc_New(
  IN pIdProdSer INT,
  IN pIdLocalidad INT,
  OUT pId INT)
BEGIN
  INSERT INTO `ProdSerLoc` (`IdProdSer`, `IdLocalidad`)
  VALUES (pIdProdSer, pIdLocalidad);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_ProdSerLoc_Update //
CREATE PROCEDURE f_ProdSerLoc_Update(
  IN pId INT,
  IN pIdProdSer INT,
  IN pIdLocalidad INT)
BEGIN
  UPDATE `ProdSerLoc` SET
    `IdProdSer` = pIdProdSer,
    `IdLocalidad` = pIdLocalidad
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ProdSerLoc_Delete //
CREATE PROCEDURE f_ProdSerLoc_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `ProdSerLoc` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ProdSerLoc_FindAll //
CREATE PROCEDURE f_ProdSerLoc_FindAll()
BEGIN
  SELECT `Id`, `IdProdSer`, `IdLocalidad`
  FROM `ProdSerLoc`;
END //

DROP PROCEDURE IF EXISTS f_ProdSerLoc_FindById //
CREATE PROCEDURE f_ProdSerLoc_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `IdProdSer`, `IdLocalidad`
  FROM `ProdSerLoc`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ProdSerLoc_FindBy //
CREATE PROCEDURE f_ProdSerLoc_FindBy(
  IN pId INT,
  IN pIdProdSer INT,
  IN pIdLocalidad INT)
BEGIN
  SELECT `Id`, `IdProdSer`, `IdLocalidad`
  FROM `ProdSerLoc`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdProdSer IS NULL OR `IdProdSer` = pIdProdSer)
    AND (pIdLocalidad IS NULL OR `IdLocalidad` = pIdLocalidad);
END //

DROP PROCEDURE IF EXISTS f_ProdSerLoc_FindByRange //
CREATE PROCEDURE f_ProdSerLoc_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdProdSer_Start INT,
  IN pIdProdSer_End INT,
  IN pIdProdSer INT,
  IN pIdLocalidad_Start INT,
  IN pIdLocalidad_End INT,
  IN pIdLocalidad INT)
BEGIN
  SELECT `Id`, `IdProdSer`, `IdLocalidad`
  FROM `ProdSerLoc`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdProdSer IS NOT NULL THEN `IdProdSer` = pIdProdSer
         ELSE (pIdProdSer_Start IS NULL OR `IdProdSer` >= pIdProdSer_Start) AND (pIdProdSer_End IS NULL OR `IdProdSer` <= pIdProdSer_End) END)
    AND (CASE WHEN pIdLocalidad IS NOT NULL THEN `IdLocalidad` = pIdLocalidad
         ELSE (pIdLocalidad_Start IS NULL OR `IdLocalidad` >= pIdLocalidad_Start) AND (pIdLocalidad_End IS NULL OR `IdLocalidad` <= pIdLocalidad_End) END);
END //

DROP PROCEDURE IF EXISTS f_Proveedor_New //
CREATE PROCEDURE f_Proveedor_New(
  IN pNombre VARCHAR(100),
  IN pDireccion VARCHAR(200),
  IN pTelefono VARCHAR(50),
  IN pMail VARCHAR(100),
  IN pNombreUsuario VARCHAR(50),
  IN pContrasenia VARCHAR(50),
  IN pNombreResp VARCHAR(100),
  IN pApellidoResp VARCHAR(100),
  IN pDNIResp VARCHAR(20),
  IN pIdProvincia INT,
  IN pIdLocalidad INT,
  IN pActivo BOOLEAN,
  OUT pId INT)
BEGIN
  INSERT INTO `Proveedor` (`Nombre`, `Direccion`, `Telefono`, `Mail`, `NombreUsuario`, `Contrasenia`, `NombreResp`, `ApellidoResp`, `DNIResp`, `IdProvincia`, `IdLocalidad`, `Activo`)
  VALUES (pNombre, pDireccion, pTelefono, pMail, pNombreUsuario, pContrasenia, pNombreResp, pApellidoResp, pDNIResp, pIdProvincia, pIdLocalidad, pActivo);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Proveedor_Update //
CREATE PROCEDURE f_Proveedor_Update(
  IN pId INT,
  IN pNombre VARCHAR(100),
  IN pDireccion VARCHAR(200),
  IN pTelefono VARCHAR(50),
  IN pMail VARCHAR(100),
  IN pNombreUsuario VARCHAR(50),
  IN pContrasenia VARCHAR(50),
  IN pNombreResp VARCHAR(100),
  IN pApellidoResp VARCHAR(100),
  IN pDNIResp VARCHAR(20),
  IN pIdProvincia INT,
  IN pIdLocalidad INT,
  IN pActivo BOOLEAN)
BEGIN
  UPDATE `Proveedor` SET
    `Nombre` = pNombre,
    `Direccion` = pDireccion,
    `Telefono` = pTelefono,
    `Mail` = pMail,
    `NombreUsuario` = pNombreUsuario,
    `Contrasenia` = pContrasenia,
    `NombreResp` = pNombreResp,
    `ApellidoResp` = pApellidoResp,
    `DNIResp` = pDNIResp,
    `IdProvincia` = pIdProvincia,
    `IdLocalidad` = pIdLocalidad,
    `Activo` = pActivo
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Proveedor_Delete //
CREATE PROCEDURE f_Proveedor_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Proveedor` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Proveedor_FindAll //
CREATE PROCEDURE f_Proveedor_FindAll()
BEGIN
  SELECT `Id`, `Nombre`, `Direccion`, `Telefono`, `Mail`, `NombreUsuario`, `Contrasenia`, `NombreResp`, `ApellidoResp`, `DNIResp`, `IdProvincia`, `IdLocalidad`, `Activo`
  FROM `Proveedor`;
END //

DROP PROCEDURE IF EXISTS f_Proveedor_FindById //
CREATE PROCEDURE f_Proveedor_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `Nombre`, `Direccion`, `Telefono`, `Mail`, `NombreUsuario`, `Contrasenia`, `NombreResp`, `ApellidoResp`, `DNIResp`, `IdProvincia`, `IdLocalidad`, `Activo`
  FROM `Proveedor`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Proveedor_FindBy //
CREATE PROCEDURE f_Proveedor_FindBy(
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pDireccion_ExactMatching INT,
  IN pDireccion VARCHAR(200),
  IN pTelefono_ExactMatching INT,
  IN pTelefono VARCHAR(50),
  IN pMail_ExactMatching INT,
  IN pMail VARCHAR(100),
  IN pNombreUsuario_ExactMatching INT,
  IN pNombreUsuario VARCHAR(50),
  IN pContrasenia_ExactMatching INT,
  IN pContrasenia VARCHAR(50),
  IN pNombreResp_ExactMatching INT,
  IN pNombreResp VARCHAR(100),
  IN pApellidoResp_ExactMatching INT,
  IN pApellidoResp VARCHAR(100),
  IN pDNIResp_ExactMatching INT,
  IN pDNIResp VARCHAR(20),
  IN pIdProvincia INT,
  IN pIdLocalidad INT,
  IN pActivo BOOLEAN)
BEGIN
  SELECT `Id`, `Nombre`, `Direccion`, `Telefono`, `Mail`, `NombreUsuario`, `Contrasenia`, `NombreResp`, `ApellidoResp`, `DNIResp`, `IdProvincia`, `IdLocalidad`, `Activo`
  FROM `Proveedor`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pDireccion IS NULL OR `Direccion` LIKE CASE pDireccion_ExactMatching WHEN 1 THEN pDireccion ELSE CONCAT('%', pDireccion, '%') END)
    AND (pTelefono IS NULL OR `Telefono` LIKE CASE pTelefono_ExactMatching WHEN 1 THEN pTelefono ELSE CONCAT('%', pTelefono, '%') END)
    AND (pMail IS NULL OR `Mail` LIKE CASE pMail_ExactMatching WHEN 1 THEN pMail ELSE CONCAT('%', pMail, '%') END)
    AND (pNombreUsuario IS NULL OR `NombreUsuario` LIKE CASE pNombreUsuario_ExactMatching WHEN 1 THEN pNombreUsuario ELSE CONCAT('%', pNombreUsuario, '%') END)
    AND (pContrasenia IS NULL OR `Contrasenia` LIKE CASE pContrasenia_ExactMatching WHEN 1 THEN pContrasenia ELSE CONCAT('%', pContrasenia, '%') END)
    AND (pNombreResp IS NULL OR `NombreResp` LIKE CASE pNombreResp_ExactMatching WHEN 1 THEN pNombreResp ELSE CONCAT('%', pNombreResp, '%') END)
    AND (pApellidoResp IS NULL OR `ApellidoResp` LIKE CASE pApellidoResp_ExactMatching WHEN 1 THEN pApellidoResp ELSE CONCAT('%', pApellidoResp, '%') END)
    AND (pDNIResp IS NULL OR `DNIResp` LIKE CASE pDNIResp_ExactMatching WHEN 1 THEN pDNIResp ELSE CONCAT('%', pDNIResp, '%') END)
    AND (pIdProvincia IS NULL OR `IdProvincia` = pIdProvincia)
    AND (pIdLocalidad IS NULL OR `IdLocalidad` = pIdLocalidad)
    AND (pActivo IS NULL OR `Activo` = pActivo);
END //

DROP PROCEDURE IF EXISTS f_Proveedor_FindByRange //
CREATE PROCEDURE f_Proveedor_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pDireccion_ExactMatching INT,
  IN pDireccion VARCHAR(200),
  IN pTelefono_ExactMatching INT,
  IN pTelefono VARCHAR(50),
  IN pMail_ExactMatching INT,
  IN pMail VARCHAR(100),
  IN pNombreUsuario_ExactMatching INT,
  IN pNombreUsuario VARCHAR(50),
  IN pContrasenia_ExactMatching INT,
  IN pContrasenia VARCHAR(50),
  IN pNombreResp_ExactMatching INT,
  IN pNombreResp VARCHAR(100),
  IN pApellidoResp_ExactMatching INT,
  IN pApellidoResp VARCHAR(100),
  IN pDNIResp_ExactMatching INT,
  IN pDNIResp VARCHAR(20),
  IN pIdProvincia_Start INT,
  IN pIdProvincia_End INT,
  IN pIdProvincia INT,
  IN pIdLocalidad_Start INT,
  IN pIdLocalidad_End INT,
  IN pIdLocalidad INT,
  IN pActivo BOOLEAN)
BEGIN
  SELECT `Id`, `Nombre`, `Direccion`, `Telefono`, `Mail`, `NombreUsuario`, `Contrasenia`, `NombreResp`, `ApellidoResp`, `DNIResp`, `IdProvincia`, `IdLocalidad`, `Activo`
  FROM `Proveedor`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pDireccion IS NULL OR `Direccion` LIKE CASE pDireccion_ExactMatching WHEN 1 THEN pDireccion ELSE CONCAT('%', pDireccion, '%') END)
    AND (pTelefono IS NULL OR `Telefono` LIKE CASE pTelefono_ExactMatching WHEN 1 THEN pTelefono ELSE CONCAT('%', pTelefono, '%') END)
    AND (pMail IS NULL OR `Mail` LIKE CASE pMail_ExactMatching WHEN 1 THEN pMail ELSE CONCAT('%', pMail, '%') END)
    AND (pNombreUsuario IS NULL OR `NombreUsuario` LIKE CASE pNombreUsuario_ExactMatching WHEN 1 THEN pNombreUsuario ELSE CONCAT('%', pNombreUsuario, '%') END)
    AND (pContrasenia IS NULL OR `Contrasenia` LIKE CASE pContrasenia_ExactMatching WHEN 1 THEN pContrasenia ELSE CONCAT('%', pContrasenia, '%') END)
    AND (pNombreResp IS NULL OR `NombreResp` LIKE CASE pNombreResp_ExactMatching WHEN 1 THEN pNombreResp ELSE CONCAT('%', pNombreResp, '%') END)
    AND (pApellidoResp IS NULL OR `ApellidoResp` LIKE CASE pApellidoResp_ExactMatching WHEN 1 THEN pApellidoResp ELSE CONCAT('%', pApellidoResp, '%') END)
    AND (pDNIResp IS NULL OR `DNIResp` LIKE CASE pDNIResp_ExactMatching WHEN 1 THEN pDNIResp ELSE CONCAT('%', pDNIResp, '%') END)
    AND (CASE WHEN pIdProvincia IS NOT NULL THEN `IdProvincia` = pIdProvincia
         ELSE (pIdProvincia_Start IS NULL OR `IdProvincia` >= pIdProvincia_Start) AND (pIdProvincia_End IS NULL OR `IdProvincia` <= pIdProvincia_End) END)
    AND (CASE WHEN pIdLocalidad IS NOT NULL THEN `IdLocalidad` = pIdLocalidad
         ELSE (pIdLocalidad_Start IS NULL OR `IdLocalidad` >= pIdLocalidad_Start) AND (pIdLocalidad_End IS NULL OR `IdLocalidad` <= pIdLocalidad_End) END)
    AND (pActivo IS NULL OR `Activo` = pActivo);
END //

DROP PROCEDURE IF EXISTS f_Provincia_New //
CREATE PROCEDURE f_Provincia_New(
  IN pNombre VARCHAR(100),
  OUT pId INT)
BEGIN
  INSERT INTO `Provincia` (`Nombre`)
  VALUES (pNombre);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Provincia_Update //
CREATE PROCEDURE f_Provincia_Update(
  IN pId INT,
  IN pNombre VARCHAR(100))
BEGIN
  UPDATE `Provincia` SET
    `Nombre` = pNombre
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Provincia_Delete //
CREATE PROCEDURE f_Provincia_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Provincia` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Provincia_FindAll //
CREATE PROCEDURE f_Provincia_FindAll()
BEGIN
  SELECT `Id`, `Nombre`
  FROM `Provincia`;
END //

DROP PROCEDURE IF EXISTS f_Provincia_FindById //
CREATE PROCEDURE f_Provincia_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `Nombre`
  FROM `Provincia`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Provincia_FindBy //
CREATE PROCEDURE f_Provincia_FindBy(
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100))
BEGIN
  SELECT `Id`, `Nombre`
  FROM `Provincia`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END);
END //

DROP PROCEDURE IF EXISTS f_Provincia_FindByRange //
CREATE PROCEDURE f_Provincia_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100))
BEGIN
  SELECT `Id`, `Nombre`
  FROM `Provincia`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END);
END //

DROP PROCEDURE IF EXISTS f_SolicitudDeTipo_New //
CREATE PROCEDURE f_SolicitudDeTipo_New(
  IN pNombrePropuesto VARCHAR(100),
  IN pRazon VARCHAR(500),
  IN pCategPropuesta SMALLINT,
  IN pIdProveedor INT,
  OUT pId INT)
BEGIN
  INSERT INTO `SolicitudDeTipo` (`NombrePropuesto`, `Razon`, `CategPropuesta`, `IdProveedor`)
  VALUES (pNombrePropuesto, pRazon, pCategPropuesta, pIdProveedor);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_SolicitudDeTipo_Update //
CREATE PROCEDURE f_SolicitudDeTipo_Update(
  IN pId INT,
  IN pNombrePropuesto VARCHAR(100),
  IN pRazon VARCHAR(500),
  IN pCategPropuesta SMALLINT,
  IN pIdProveedor INT)
BEGIN
  UPDATE `SolicitudDeTipo` SET
    `NombrePropuesto` = pNombrePropuesto,
    `Razon` = pRazon,
    `CategPropuesta` = pCategPropuesta,
    `IdProveedor` = pIdProveedor
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_SolicitudDeTipo_Delete //
CREATE PROCEDURE f_SolicitudDeTipo_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `SolicitudDeTipo` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_SolicitudDeTipo_FindAll //
CREATE PROCEDURE f_SolicitudDeTipo_FindAll()
BEGIN
  SELECT `Id`, `NombrePropuesto`, `Razon`, `CategPropuesta`, `IdProveedor`
  FROM `SolicitudDeTipo`;
END //

DROP PROCEDURE IF EXISTS f_SolicitudDeTipo_FindById //
CREATE PROCEDURE f_SolicitudDeTipo_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `NombrePropuesto`, `Razon`, `CategPropuesta`, `IdProveedor`
  FROM `SolicitudDeTipo`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_SolicitudDeTipo_FindBy //
CREATE PROCEDURE f_SolicitudDeTipo_FindBy(
  IN pId INT,
  IN pNombrePropuesto_ExactMatching INT,
  IN pNombrePropuesto VARCHAR(100),
  IN pRazon_ExactMatching INT,
  IN pRazon VARCHAR(500),
  IN pCategPropuesta SMALLINT,
  IN pIdProveedor INT)
BEGIN
  SELECT `Id`, `NombrePropuesto`, `Razon`, `CategPropuesta`, `IdProveedor`
  FROM `SolicitudDeTipo`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pNombrePropuesto IS NULL OR `NombrePropuesto` LIKE CASE pNombrePropuesto_ExactMatching WHEN 1 THEN pNombrePropuesto ELSE CONCAT('%', pNombrePropuesto, '%') END)
    AND (pRazon IS NULL OR `Razon` LIKE CASE pRazon_ExactMatching WHEN 1 THEN pRazon ELSE CONCAT('%', pRazon, '%') END)
    AND (pCategPropuesta IS NULL OR `CategPropuesta` = pCategPropuesta)
    AND (pIdProveedor IS NULL OR `IdProveedor` = pIdProveedor);
END //

DROP PROCEDURE IF EXISTS f_SolicitudDeTipo_FindByRange //
CREATE PROCEDURE f_SolicitudDeTipo_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pNombrePropuesto_ExactMatching INT,
  IN pNombrePropuesto VARCHAR(100),
  IN pRazon_ExactMatching INT,
  IN pRazon VARCHAR(500),
  IN pCategPropuesta_Start SMALLINT,
  IN pCategPropuesta_End SMALLINT,
  IN pCategPropuesta SMALLINT,
  IN pIdProveedor_Start INT,
  IN pIdProveedor_End INT,
  IN pIdProveedor INT)
BEGIN
  SELECT `Id`, `NombrePropuesto`, `Razon`, `CategPropuesta`, `IdProveedor`
  FROM `SolicitudDeTipo`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (pNombrePropuesto IS NULL OR `NombrePropuesto` LIKE CASE pNombrePropuesto_ExactMatching WHEN 1 THEN pNombrePropuesto ELSE CONCAT('%', pNombrePropuesto, '%') END)
    AND (pRazon IS NULL OR `Razon` LIKE CASE pRazon_ExactMatching WHEN 1 THEN pRazon ELSE CONCAT('%', pRazon, '%') END)
    AND (CASE WHEN pCategPropuesta IS NOT NULL THEN `CategPropuesta` = pCategPropuesta
         ELSE (pCategPropuesta_Start IS NULL OR `CategPropuesta` >= pCategPropuesta_Start) AND (pCategPropuesta_End IS NULL OR `CategPropuesta` <= pCategPropuesta_End) END)
    AND (CASE WHEN pIdProveedor IS NOT NULL THEN `IdProveedor` = pIdProveedor
         ELSE (pIdProveedor_Start IS NULL OR `IdProveedor` >= pIdProveedor_Start) AND (pIdProveedor_End IS NULL OR `IdProveedor` <= pIdProveedor_End) END);
END //

DROP PROCEDURE IF EXISTS f_TipoProd_New //
CREATE PROCEDURE f_TipoProd_New(
  IN pTipo VARCHAR(100),
  IN pCategoria SMALLINT,
  OUT pId INT)
BEGIN
  INSERT INTO `TipoProd` (`Tipo`, `Categoria`)
  VALUES (pTipo, pCategoria);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_TipoProd_Update //
CREATE PROCEDURE f_TipoProd_Update(
  IN pId INT,
  IN pTipo VARCHAR(100),
  IN pCategoria SMALLINT)
BEGIN
  UPDATE `TipoProd` SET
    `Tipo` = pTipo,
    `Categoria` = pCategoria
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_TipoProd_Delete //
CREATE PROCEDURE f_TipoProd_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `TipoProd` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_TipoProd_FindAll //
CREATE PROCEDURE f_TipoProd_FindAll()
BEGIN
  SELECT `Id`, `Tipo`, `Categoria`
  FROM `TipoProd`;
END //

DROP PROCEDURE IF EXISTS f_TipoProd_FindById //
CREATE PROCEDURE f_TipoProd_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `Tipo`, `Categoria`
  FROM `TipoProd`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_TipoProd_FindBy //
CREATE PROCEDURE f_TipoProd_FindBy(
  IN pId INT,
  IN pTipo_ExactMatching INT,
  IN pTipo VARCHAR(100),
  IN pCategoria SMALLINT)
BEGIN
  SELECT `Id`, `Tipo`, `Categoria`
  FROM `TipoProd`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pTipo IS NULL OR `Tipo` LIKE CASE pTipo_ExactMatching WHEN 1 THEN pTipo ELSE CONCAT('%', pTipo, '%') END)
    AND (pCategoria IS NULL OR `Categoria` = pCategoria);
END //

DROP PROCEDURE IF EXISTS f_TipoProd_FindByRange //
CREATE PROCEDURE f_TipoProd_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pTipo_ExactMatching INT,
  IN pTipo VARCHAR(100),
  IN pCategoria_Start SMALLINT,
  IN pCategoria_End SMALLINT,
  IN pCategoria SMALLINT)
BEGIN
  SELECT `Id`, `Tipo`, `Categoria`
  FROM `TipoProd`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (pTipo IS NULL OR `Tipo` LIKE CASE pTipo_ExactMatching WHEN 1 THEN pTipo ELSE CONCAT('%', pTipo, '%') END)
    AND (CASE WHEN pCategoria IS NOT NULL THEN `Categoria` = pCategoria
         ELSE (pCategoria_Start IS NULL OR `Categoria` >= pCategoria_Start) AND (pCategoria_End IS NULL OR `Categoria` <= pCategoria_End) END);
END //

DROP PROCEDURE IF EXISTS f_Usuario_New //
CREATE PROCEDURE f_Usuario_New(
  IN pNombre VARCHAR(100),
  IN pApellido VARCHAR(100),
  IN pNombreUsuario VARCHAR(50),
  IN pContrasenia VARCHAR(50),
  IN pTipo SMALLINT,
  IN pMail VARCHAR(100),
  IN pDNI VARCHAR(20),
  IN pDireccion VARCHAR(200),
  IN pIdProvincia INT,
  IN pIdLocalidad INT,
  IN pIdBoda INT,
  IN pTipoDNI SMALLINT,
  IN pSexo SMALLINT,
  OUT pId INT)
BEGIN
  INSERT INTO `Usuario` (`Nombre`, `Apellido`, `NombreUsuario`, `Contrasenia`, `Tipo`, `Mail`, `DNI`, `Direccion`, `IdProvincia`, `IdLocalidad`, `IdBoda`, `TipoDNI`, `Sexo`)
  VALUES (pNombre, pApellido, pNombreUsuario, pContrasenia, pTipo, pMail, pDNI, pDireccion, pIdProvincia, pIdLocalidad, pIdBoda, pTipoDNI, pSexo);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Usuario_Update //
CREATE PROCEDURE f_Usuario_Update(
  IN pId INT,
  IN pNombre VARCHAR(100),
  IN pApellido VARCHAR(100),
  IN pNombreUsuario VARCHAR(50),
  IN pContrasenia VARCHAR(50),
  IN pTipo SMALLINT,
  IN pMail VARCHAR(100),
  IN pDNI VARCHAR(20),
  IN pDireccion VARCHAR(200),
  IN pIdProvincia INT,
  IN pIdLocalidad INT,
  IN pIdBoda INT,
  IN pTipoDNI SMALLINT,
  IN pSexo SMALLINT)
BEGIN
  UPDATE `Usuario` SET
    `Nombre` = pNombre,
    `Apellido` = pApellido,
    `NombreUsuario` = pNombreUsuario,
    `Contrasenia` = pContrasenia,
    `Tipo` = pTipo,
    `Mail` = pMail,
    `DNI` = pDNI,
    `Direccion` = pDireccion,
    `IdProvincia` = pIdProvincia,
    `IdLocalidad` = pIdLocalidad,
    `IdBoda` = pIdBoda,
    `TipoDNI` = pTipoDNI,
    `Sexo` = pSexo
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Usuario_Delete //
CREATE PROCEDURE f_Usuario_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Usuario` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Usuario_FindAll //
CREATE PROCEDURE f_Usuario_FindAll()
BEGIN
  SELECT `Id`, `Nombre`, `Apellido`, `NombreUsuario`, `Contrasenia`, `Tipo`, `Mail`, `DNI`, `Direccion`, `IdProvincia`, `IdLocalidad`, `IdBoda`, `TipoDNI`, `Sexo`
  FROM `Usuario`;
END //

DROP PROCEDURE IF EXISTS f_Usuario_FindById //
CREATE PROCEDURE f_Usuario_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `Nombre`, `Apellido`, `NombreUsuario`, `Contrasenia`, `Tipo`, `Mail`, `DNI`, `Direccion`, `IdProvincia`, `IdLocalidad`, `IdBoda`, `TipoDNI`, `Sexo`
  FROM `Usuario`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Usuario_FindBy //
CREATE PROCEDURE f_Usuario_FindBy(
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pApellido_ExactMatching INT,
  IN pApellido VARCHAR(100),
  IN pNombreUsuario_ExactMatching INT,
  IN pNombreUsuario VARCHAR(50),
  IN pContrasenia_ExactMatching INT,
  IN pContrasenia VARCHAR(50),
  IN pTipo SMALLINT,
  IN pMail_ExactMatching INT,
  IN pMail VARCHAR(100),
  IN pDNI_ExactMatching INT,
  IN pDNI VARCHAR(20),
  IN pDireccion_ExactMatching INT,
  IN pDireccion VARCHAR(200),
  IN pIdProvincia INT,
  IN pIdLocalidad INT,
  IN pIdBoda INT,
  IN pTipoDNI SMALLINT,
  IN pSexo SMALLINT)
BEGIN
  SELECT `Id`, `Nombre`, `Apellido`, `NombreUsuario`, `Contrasenia`, `Tipo`, `Mail`, `DNI`, `Direccion`, `IdProvincia`, `IdLocalidad`, `IdBoda`, `TipoDNI`, `Sexo`
  FROM `Usuario`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pApellido IS NULL OR `Apellido` LIKE CASE pApellido_ExactMatching WHEN 1 THEN pApellido ELSE CONCAT('%', pApellido, '%') END)
    AND (pNombreUsuario IS NULL OR `NombreUsuario` LIKE CASE pNombreUsuario_ExactMatching WHEN 1 THEN pNombreUsuario ELSE CONCAT('%', pNombreUsuario, '%') END)
    AND (pContrasenia IS NULL OR `Contrasenia` LIKE CASE pContrasenia_ExactMatching WHEN 1 THEN pContrasenia ELSE CONCAT('%', pContrasenia, '%') END)
    AND (pTipo IS NULL OR `Tipo` = pTipo)
    AND (pMail IS NULL OR `Mail` LIKE CASE pMail_ExactMatching WHEN 1 THEN pMail ELSE CONCAT('%', pMail, '%') END)
    AND (pDNI IS NULL OR `DNI` LIKE CASE pDNI_ExactMatching WHEN 1 THEN pDNI ELSE CONCAT('%', pDNI, '%') END)
    AND (pDireccion IS NULL OR `Direccion` LIKE CASE pDireccion_ExactMatching WHEN 1 THEN pDireccion ELSE CONCAT('%', pDireccion, '%') END)
    AND (pIdProvincia IS NULL OR `IdProvincia` = pIdProvincia)
    AND (pIdLocalidad IS NULL OR `IdLocalidad` = pIdLocalidad)
    AND (pIdBoda IS NULL OR `IdBoda` = pIdBoda)
    AND (pTipoDNI IS NULL OR `TipoDNI` = pTipoDNI)
    AND (pSexo IS NULL OR `Sexo` = pSexo);
END //

DROP PROCEDURE IF EXISTS f_Usuario_FindByRange //
CREATE PROCEDURE f_Usuario_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pApellido_ExactMatching INT,
  IN pApellido VARCHAR(100),
  IN pNombreUsuario_ExactMatching INT,
  IN pNombreUsuario VARCHAR(50),
  IN pContrasenia_ExactMatching INT,
  IN pContrasenia VARCHAR(50),
  IN pTipo_Start SMALLINT,
  IN pTipo_End SMALLINT,
  IN pTipo SMALLINT,
  IN pMail_ExactMatching INT,
  IN pMail VARCHAR(100),
  IN pDNI_ExactMatching INT,
  IN pDNI VARCHAR(20),
  IN pDireccion_ExactMatching INT,
  IN pDireccion VARCHAR(200),
  IN pIdProvincia_Start INT,
  IN pIdProvincia_End INT,
  IN pIdProvincia INT,
  IN pIdLocalidad_Start INT,
  IN pIdLocalidad_End INT,
  IN pIdLocalidad INT,
  IN pIdBoda_Start INT,
  IN pIdBoda_End INT,
  IN pIdBoda INT,
  IN pTipoDNI_Start SMALLINT,
  IN pTipoDNI_End SMALLINT,
  IN pTipoDNI SMALLINT,
  IN pSexo_Start SMALLINT,
  IN pSexo_End SMALLINT,
  IN pSexo SMALLINT)
BEGIN
  SELECT `Id`, `Nombre`, `Apellido`, `NombreUsuario`, `Contrasenia`, `Tipo`, `Mail`, `DNI`, `Direccion`, `IdProvincia`, `IdLocalidad`, `IdBoda`, `TipoDNI`, `Sexo`
  FROM `Usuario`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pApellido IS NULL OR `Apellido` LIKE CASE pApellido_ExactMatching WHEN 1 THEN pApellido ELSE CONCAT('%', pApellido, '%') END)
    AND (pNombreUsuario IS NULL OR `NombreUsuario` LIKE CASE pNombreUsuario_ExactMatching WHEN 1 THEN pNombreUsuario ELSE CONCAT('%', pNombreUsuario, '%') END)
    AND (pContrasenia IS NULL OR `Contrasenia` LIKE CASE pContrasenia_ExactMatching WHEN 1 THEN pContrasenia ELSE CONCAT('%', pContrasenia, '%') END)
    AND (CASE WHEN pTipo IS NOT NULL THEN `Tipo` = pTipo
         ELSE (pTipo_Start IS NULL OR `Tipo` >= pTipo_Start) AND (pTipo_End IS NULL OR `Tipo` <= pTipo_End) END)
    AND (pMail IS NULL OR `Mail` LIKE CASE pMail_ExactMatching WHEN 1 THEN pMail ELSE CONCAT('%', pMail, '%') END)
    AND (pDNI IS NULL OR `DNI` LIKE CASE pDNI_ExactMatching WHEN 1 THEN pDNI ELSE CONCAT('%', pDNI, '%') END)
    AND (pDireccion IS NULL OR `Direccion` LIKE CASE pDireccion_ExactMatching WHEN 1 THEN pDireccion ELSE CONCAT('%', pDireccion, '%') END)
    AND (CASE WHEN pIdProvincia IS NOT NULL THEN `IdProvincia` = pIdProvincia
         ELSE (pIdProvincia_Start IS NULL OR `IdProvincia` >= pIdProvincia_Start) AND (pIdProvincia_End IS NULL OR `IdProvincia` <= pIdProvincia_End) END)
    AND (CASE WHEN pIdLocalidad IS NOT NULL THEN `IdLocalidad` = pIdLocalidad
         ELSE (pIdLocalidad_Start IS NULL OR `IdLocalidad` >= pIdLocalidad_Start) AND (pIdLocalidad_End IS NULL OR `IdLocalidad` <= pIdLocalidad_End) END)
    AND (CASE WHEN pIdBoda IS NOT NULL THEN `IdBoda` = pIdBoda
         ELSE (pIdBoda_Start IS NULL OR `IdBoda` >= pIdBoda_Start) AND (pIdBoda_End IS NULL OR `IdBoda` <= pIdBoda_End) END)
    AND (CASE WHEN pTipoDNI IS NOT NULL THEN `TipoDNI` = pTipoDNI
         ELSE (pTipoDNI_Start IS NULL OR `TipoDNI` >= pTipoDNI_Start) AND (pTipoDNI_End IS NULL OR `TipoDNI` <= pTipoDNI_End) END)
    AND (CASE WHEN pSexo IS NOT NULL THEN `Sexo` = pSexo
         ELSE (pSexo_Start IS NULL OR `Sexo` >= pSexo_Start) AND (pSexo_End IS NULL OR `Sexo` <= pSexo_End) END);
END //

DELIMITER ;
