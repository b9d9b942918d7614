-- Summit's database for MariaDB: the tables of Evvizo.Summit.Data.Entities and the stored
-- procedures the persistence framework calls (f_<Table>_New/_Update/_Delete/_FindAll/_FindById/
-- _FindBy/_FindByRange), with the names, parameters and result columns that
-- Evvizo.Summit.Generator/src/Database/BuildSQLStoredProcedure.cs writes for SQL Server.
-- Loading it again keeps the rows and replaces the procedures.

CREATE TABLE IF NOT EXISTS `Cliente` (
  `Id` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Nombre` VARCHAR(100) NULL,
  `FechaCreacion` DATETIME NULL
);

CREATE TABLE IF NOT EXISTS `Proyecto` (
  `Id` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdCliente` BIGINT NOT NULL,
  `Nombre` VARCHAR(100) NULL,
  `FechaCreacion` DATETIME NULL,
  `Path` VARCHAR(500) NULL
);

CREATE TABLE IF NOT EXISTS `Clase` (
  `Id` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdProyecto` BIGINT NOT NULL,
  `Nombre` VARCHAR(100) NULL,
  `EsEntidadBasica` BOOLEAN NULL,
  `TablaPersistencia` VARCHAR(100) NULL,
  `NamespaceEntidad` VARCHAR(100) NULL,
  `NamespaceView` VARCHAR(100) NULL,
  `NamespaceHandler` VARCHAR(100) NULL,
  `EsCacheable` BOOLEAN NULL,
  `CrearEntity` BOOLEAN NULL,
  `CrearView` BOOLEAN NULL,
  `CrearHandler` BOOLEAN NULL,
  `FechaGeneracion` DATETIME NULL,
  `FechaEdicion` DATETIME NULL
);

CREATE TABLE IF NOT EXISTS `DefinicionEnum` (
  `Id` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdProyecto` BIGINT NULL,
  `Nombre` VARCHAR(50) NULL,
  `FechaGeneracion` DATETIME NULL,
  `FechaEdicion` DATETIME NULL
);

CREATE TABLE IF NOT EXISTS `ValoresEnum` (
  `Id` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Valor` INT NULL,
  `Nombre` VARCHAR(50) NULL,
  `IdDefinicionEnum` BIGINT NOT NULL
);

CREATE TABLE IF NOT EXISTS `Atributo` (
  `Id` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdClase` BIGINT NOT NULL,
  `PosicionAtributo` INT NOT NULL,
  `Nombre` VARCHAR(100) NOT NULL,
  `TipoBD` VARCHAR(30) NOT NULL,
  `LongitudCampoBD` INT NOT NULL,
  `Precision` INT NOT NULL,
  `Escala` INT NOT NULL,
  `EsNullable` BOOLEAN NOT NULL,
  `Alcance` VARCHAR(10) NOT NULL,
  `EsIdentity` BOOLEAN NOT NULL,
  `EsClaveLogica` BOOLEAN NOT NULL,
  `EsFK` BOOLEAN NOT NULL,
  `EsEnum` BOOLEAN NOT NULL,
  `NombreFK` VARCHAR(100) NULL,
  `TipoEntidadFK` VARCHAR(100) NULL,
  `NamespaceFK` VARCHAR(100) NULL,
  `EsColeccion` BOOLEAN NULL,
  `TipoEntidadColeccion` VARCHAR(100) NULL,
  `NamespaceColeccion` VARCHAR(100) NULL,
  `PropiedadFiltroDeColeccion` VARCHAR(100) NULL,
  `EsEntidadReferencia` BOOLEAN NULL,
  `TipoEntidadReferencia` VARCHAR(100) NULL,
  `IdEnum` BIGINT NULL,
  `NamespaceEntidadReferencia` VARCHAR(100) NULL
);

CREATE TABLE IF NOT EXISTS `Vista` (
  `Id` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdClaseBase` BIGINT NOT NULL,
  `IdClaseVista` BIGINT NOT NULL,
  `Comentarios` VARCHAR(140) NULL,
  `Fechageneracion` DATETIME NOT NULL,
  `FechaEdicion` DATETIME NOT NULL,
  `BoolAux` BOOLEAN NOT NULL
);

CREATE TABLE IF NOT EXISTS `ClaseDescripcion` (
  `Id` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdClase` BIGINT NOT NULL,
  `nombreClase` VARCHAR(100) NOT NULL,
  `descripcion` VARCHAR(400) NULL
);

CREATE TABLE IF NOT EXISTS `AtributoDescripcion` (
  `Id` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdAtributo` BIGINT NOT NULL,
  `nombreclase` VARCHAR(40) NOT NULL,
  `nombreatributo` VARCHAR(40) NOT NULL,
  `descripcionatributo` VARCHAR(200) NULL,
  `tipodatoatributo` VARCHAR(40) NULL
);

DELIMITER //

DROP PROCEDURE IF EXISTS f_Cliente_New //
CREATE PROCEDURE f_Cliente_New(
  IN pNombre VARCHAR(100),
  IN pFechaCreacion DATETIME,
  OUT pId BIGINT)
BEGIN
  INSERT INTO `Cliente` (`Nombre`, `FechaCreacion`)
  VALUES (pNombre, pFechaCreacion);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Cliente_Update //
CREATE PROCEDURE f_Cliente_Update(
  IN pId BIGINT,
  IN pNombre VARCHAR(100),
  IN pFechaCreacion DATETIME)
BEGIN
  UPDATE `Cliente` SET
    `Nombre` = pNombre,
    `FechaCreacion` = pFechaCreacion
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Cliente_Delete //
CREATE PROCEDURE f_Cliente_Delete(
  IN pId BIGINT)
BEGIN
  DELETE FROM `Cliente` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Cliente_FindAll //
CREATE PROCEDURE f_Cliente_FindAll()
BEGIN
  SELECT `Id`, `Nombre`, `FechaCreacion`
  FROM `Cliente`;
END //

DROP PROCEDURE IF EXISTS f_Cliente_FindById //
CREATE PROCEDURE f_Cliente_FindById(
  IN pId BIGINT)
BEGIN
  SELECT `Id`, `Nombre`, `FechaCreacion`
  FROM `Cliente`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Cliente_FindBy //
CREATE PROCEDURE f_Cliente_FindBy(
  IN pId BIGINT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pFechaCreacion DATETIME)
BEGIN
  SELECT `Id`, `Nombre`, `FechaCreacion`
  FROM `Cliente`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pFechaCreacion IS NULL OR `FechaCreacion` = pFechaCreacion);
END //

DROP PROCEDURE IF EXISTS f_Cliente_FindByRange //
CREATE PROCEDURE f_Cliente_FindByRange(
  IN pId_Start BIGINT,
  IN pId_End BIGINT,
  IN pId BIGINT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pFechaCreacion_Start DATETIME,
  IN pFechaCreacion_End DATETIME,
  IN pFechaCreacion DATETIME)
BEGIN
  SELECT `Id`, `Nombre`, `FechaCreacion`
  FROM `Cliente`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (CASE WHEN pFechaCreacion IS NOT NULL THEN `FechaCreacion` = pFechaCreacion
         ELSE (pFechaCreacion_Start IS NULL OR `FechaCreacion` >= pFechaCreacion_Start) AND (pFechaCreacion_End IS NULL OR `FechaCreacion` <= pFechaCreacion_End) END);
END //

DROP PROCEDURE IF EXISTS f_Proyecto_New //
CREATE PROCEDURE f_Proyecto_New(
  IN pIdCliente BIGINT,
  IN pNombre VARCHAR(100),
  IN pFechaCreacion DATETIME,
  IN pPath VARCHAR(500),
  OUT pId BIGINT)
BEGIN
  INSERT INTO `Proyecto` (`IdCliente`, `Nombre`, `FechaCreacion`, `Path`)
  VALUES (pIdCliente, pNombre, pFechaCreacion, pPath);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Proyecto_Update //
CREATE PROCEDURE f_Proyecto_Update(
  IN pId BIGINT,
  IN pIdCliente BIGINT,
  IN pNombre VARCHAR(100),
  IN pFechaCreacion DATETIME,
  IN pPath VARCHAR(500))
BEGIN
  UPDATE `Proyecto` SET
    `IdCliente` = pIdCliente,
    `Nombre` = pNombre,
    `FechaCreacion` = pFechaCreacion,
    `Path` = pPath
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Proyecto_Delete //
CREATE PROCEDURE f_Proyecto_Delete(
  IN pId BIGINT)
BEGIN
  DELETE FROM `Proyecto` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Proyecto_FindAll //
CREATE PROCEDURE f_Proyecto_FindAll()
BEGIN
  SELECT `Id`, `IdCliente`, `Nombre`, `FechaCreacion`, `Path`
  FROM `Proyecto`;
END //

DROP PROCEDURE IF EXISTS f_Proyecto_FindById //
CREATE PROCEDURE f_Proyecto_FindById(
  IN pId BIGINT)
BEGIN
  SELECT `Id`, `IdCliente`, `Nombre`, `FechaCreacion`, `Path`
  FROM `Proyecto`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Proyecto_FindBy //
CREATE PROCEDURE f_Proyecto_FindBy(
  IN pId BIGINT,
  IN pIdCliente BIGINT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pFechaCreacion DATETIME,
  IN pPath_ExactMatching INT,
  IN pPath VARCHAR(500))
BEGIN
  SELECT `Id`, `IdCliente`, `Nombre`, `FechaCreacion`, `Path`
  FROM `Proyecto`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdCliente IS NULL OR `IdCliente` = pIdCliente)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pFechaCreacion IS NULL OR `FechaCreacion` = pFechaCreacion)
    AND (pPath IS NULL OR `Path` LIKE CASE pPath_ExactMatching WHEN 1 THEN pPath ELSE CONCAT('%', pPath, '%') END);
END //

DROP PROCEDURE IF EXISTS f_Proyecto_FindByRange //
CREATE PROCEDURE f_Proyecto_FindByRange(
  IN pId_Start BIGINT,
  IN pId_End BIGINT,
  IN pId BIGINT,
  IN pIdCliente_Start BIGINT,
  IN pIdCliente_End BIGINT,
  IN pIdCliente BIGINT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pFechaCreacion_Start DATETIME,
  IN pFechaCreacion_End DATETIME,
  IN pFechaCreacion DATETIME,
  IN pPath_ExactMatching INT,
  IN pPath VARCHAR(500))
BEGIN
  SELECT `Id`, `IdCliente`, `Nombre`, `FechaCreacion`, `Path`
  FROM `Proyecto`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdCliente IS NOT NULL THEN `IdCliente` = pIdCliente
         ELSE (pIdCliente_Start IS NULL OR `IdCliente` >= pIdCliente_Start) AND (pIdCliente_End IS NULL OR `IdCliente` <= pIdCliente_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (CASE WHEN pFechaCreacion IS NOT NULL THEN `FechaCreacion` = pFechaCreacion
         ELSE (pFechaCreacion_Start IS NULL OR `FechaCreacion` >= pFechaCreacion_Start) AND (pFechaCreacion_End IS NULL OR `FechaCreacion` <= pFechaCreacion_End) END)
    AND (pPath IS NULL OR `Path` LIKE CASE pPath_ExactMatching WHEN 1 THEN pPath ELSE CONCAT('%', pPath, '%') END);
END //

DROP PROCEDURE IF EXISTS f_Clase_New //
CREATE PROCEDURE f_Clase_New(
  IN pIdProyecto BIGINT,
  IN pNombre VARCHAR(100),
  IN pEsEntidadBasica BOOLEAN,
  IN pTablaPersistencia VARCHAR(100),
  IN pNamespaceEntidad VARCHAR(100),
  IN pNamespaceView VARCHAR(100),
  IN pNamespaceHandler VARCHAR(100),
  IN pEsCacheable BOOLEAN,
  IN pCrearEntity BOOLEAN,
  IN pCrearView BOOLEAN,
  IN pCrearHandler BOOLEAN,
  IN pFechaGeneracion DATETIME,
  IN pFechaEdicion DATETIME,
  OUT pId BIGINT)
BEGIN
  INSERT INTO `Clase` (`IdProyecto`, `Nombre`, `EsEntidadBasica`, `TablaPersistencia`, `NamespaceEntidad`, `NamespaceView`, `NamespaceHandler`, `EsCacheable`, `CrearEntity`, `CrearView`, `CrearHandler`, `FechaGeneracion`, `FechaEdicion`)
  VALUES (pIdProyecto, pNombre, pEsEntidadBasica, pTablaPersistencia, pNamespaceEntidad, pNamespaceView, pNamespaceHandler, pEsCacheable, pCrearEntity, pCrearView, pCrearHandler, pFechaGeneracion, pFechaEdicion);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Clase_Update //
CREATE PROCEDURE f_Clase_Update(
  IN pId BIGINT,
  IN pIdProyecto BIGINT,
  IN pNombre VARCHAR(100),
  IN pEsEntidadBasica BOOLEAN,
  IN pTablaPersistencia VARCHAR(100),
  IN pNamespaceEntidad VARCHAR(100),
  IN pNamespaceView VARCHAR(100),
  IN pNamespaceHandler VARCHAR(100),
  IN pEsCacheable BOOLEAN,
  IN pCrearEntity BOOLEAN,
  IN pCrearView BOOLEAN,
  IN pCrearHandler BOOLEAN,
  IN pFechaGeneracion DATETIME,
  IN pFechaEdicion DATETIME)
BEGIN
  UPDATE `Clase` SET
    `IdProyecto` = pIdProyecto,
    `Nombre` = pNombre,
    `EsEntidadBasica` = pEsEntidadBasica,
    `TablaPersistencia` = pTablaPersistencia,
    `NamespaceEntidad` = pNamespaceEntidad,
    `NamespaceView` = pNamespaceView,
    `NamespaceHandler` = pNamespaceHandler,
    `EsCacheable` = pEsCacheable,
    `CrearEntity` = pCrearEntity,
    `CrearView` = pCrearView,
    `CrearHandler` = pCrearHandler,
    `FechaGeneracion` = pFechaGeneracion,
    `FechaEdicion` = pFechaEdicion
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Clase_Delete //
CREATE PROCEDURE f_Clase_Delete(
  IN pId BIGINT)
BEGIN
  DELETE FROM `Clase` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Clase_FindAll //
CREATE PROCEDURE f_Clase_FindAll()
BEGIN
  SELECT `Id`, `IdProyecto`, `Nombre`, `EsEntidadBasica`, `TablaPersistencia`, `NamespaceEntidad`, `NamespaceView`, `NamespaceHandler`, `EsCacheable`, `CrearEntity`, `CrearView`, `CrearHandler`, `FechaGeneracion`, `FechaEdicion`
  FROM `Clase`;
END //

DROP PROCEDURE IF EXISTS f_Clase_FindById //
CREATE PROCEDURE f_Clase_FindById(
  IN pId BIGINT)
BEGIN
  SELECT `Id`, `IdProyecto`, `Nombre`, `EsEntidadBasica`, `TablaPersistencia`, `NamespaceEntidad`, `NamespaceView`, `NamespaceHandler`, `EsCacheable`, `CrearEntity`, `CrearView`, `CrearHandler`, `FechaGeneracion`, `FechaEdicion`
  FROM `Clase`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Clase_FindBy //
CREATE PROCEDURE f_Clase_FindBy(
  IN pId BIGINT,
  IN pIdProyecto BIGINT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pEsEntidadBasica BOOLEAN,
  IN pTablaPersistencia_ExactMatching INT,
  IN pTablaPersistencia VARCHAR(100),
  IN pNamespaceEntidad_ExactMatching INT,
  IN pNamespaceEntidad VARCHAR(100),
  IN pNamespaceView_ExactMatching INT,
  IN pNamespaceView VARCHAR(100),
  IN pNamespaceHandler_ExactMatching INT,
  IN pNamespaceHandler VARCHAR(100),
  IN pEsCacheable BOOLEAN,
  IN pCrearEntity BOOLEAN,
  IN pCrearView BOOLEAN,
  IN pCrearHandler BOOLEAN,
  IN pFechaGeneracion DATETIME,
  IN pFechaEdicion DATETIME)
BEGIN
  SELECT `Id`, `IdProyecto`, `Nombre`, `EsEntidadBasica`, `TablaPersistencia`, `NamespaceEntidad`, `NamespaceView`, `NamespaceHandler`, `EsCacheable`, `CrearEntity`, `CrearView`, `CrearHandler`, `FechaGeneracion`, `FechaEdicion`
  FROM `Clase`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdProyecto IS NULL OR `IdProyecto` = pIdProyecto)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pEsEntidadBasica IS NULL OR `EsEntidadBasica` = pEsEntidadBasica)
    AND (pTablaPersistencia IS NULL OR `TablaPersistencia` LIKE CASE pTablaPersistencia_ExactMatching WHEN 1 THEN pTablaPersistencia ELSE CONCAT('%', pTablaPersistencia, '%') END)
    AND (pNamespaceEntidad IS NULL OR `NamespaceEntidad` LIKE CASE pNamespaceEntidad_ExactMatching WHEN 1 THEN pNamespaceEntidad ELSE CONCAT('%', pNamespaceEntidad, '%') END)
    AND (pNamespaceView IS NULL OR `NamespaceView` LIKE CASE pNamespaceView_ExactMatching WHEN 1 THEN pNamespaceView ELSE CONCAT('%', pNamespaceView, '%') END)
    AND (pNamespaceHandler IS NULL OR `NamespaceHandler` LIKE CASE pNamespaceHandler_ExactMatching WHEN 1 THEN pNamespaceHandler ELSE CONCAT('%', pNamespaceHandler, '%') END)
    AND (pEsCacheable IS NULL OR `EsCacheable` = pEsCacheable)
    AND (pCrearEntity IS NULL OR `CrearEntity` = pCrearEntity)
    AND (pCrearView IS NULL OR `CrearView` = pCrearView)
    AND (pCrearHandler IS NULL OR `CrearHandler` = pCrearHandler)
    AND (pFechaGeneracion IS NULL OR `FechaGeneracion` = pFechaGeneracion)
    AND (pFechaEdicion IS NULL OR `FechaEdicion` = pFechaEdicion);
END //

DROP PROCEDURE IF EXISTS f_Clase_FindByRange //
CREATE PROCEDURE f_Clase_FindByRange(
  IN pId_Start BIGINT,
  IN pId_End BIGINT,
  IN pId BIGINT,
  IN pIdProyecto_Start BIGINT,
  IN pIdProyecto_End BIGINT,
  IN pIdProyecto BIGINT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pEsEntidadBasica_Start BOOLEAN,
  IN pEsEntidadBasica_End BOOLEAN,
  IN pEsEntidadBasica BOOLEAN,
  IN pTablaPersistencia_ExactMatching INT,
  IN pTablaPersistencia VARCHAR(100),
  IN pNamespaceEntidad_ExactMatching INT,
  IN pNamespaceEntidad VARCHAR(100),
  IN pNamespaceView_ExactMatching INT,
  IN pNamespaceView VARCHAR(100),
  IN pNamespaceHandler_ExactMatching INT,
  IN pNamespaceHandler VARCHAR(100),
  IN pEsCacheable_Start BOOLEAN,
  IN pEsCacheable_End BOOLEAN,
  IN pEsCacheable BOOLEAN,
  IN pCrearEntity_Start BOOLEAN,
  IN pCrearEntity_End BOOLEAN,
  IN pCrearEntity BOOLEAN,
  IN pCrearView_Start BOOLEAN,
  IN pCrearView_End BOOLEAN,
  IN pCrearView BOOLEAN,
  IN pCrearHandler_Start BOOLEAN,
  IN pCrearHandler_End BOOLEAN,
  IN pCrearHandler BOOLEAN,
  IN pFechaGeneracion_Start DATETIME,
  IN pFechaGeneracion_End DATETIME,
  IN pFechaGeneracion DATETIME,
  IN pFechaEdicion_Start DATETIME,
  IN pFechaEdicion_End DATETIME,
  IN pFechaEdicion DATETIME)
BEGIN
  SELECT `Id`, `IdProyecto`, `Nombre`, `EsEntidadBasica`, `TablaPersistencia`, `NamespaceEntidad`, `NamespaceView`, `NamespaceHandler`, `EsCacheable`, `CrearEntity`, `CrearView`, `CrearHandler`, `FechaGeneracion`, `FechaEdicion`
  FROM `Clase`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdProyecto IS NOT NULL THEN `IdProyecto` = pIdProyecto
         ELSE (pIdProyecto_Start IS NULL OR `IdProyecto` >= pIdProyecto_Start) AND (pIdProyecto_End IS NULL OR `IdProyecto` <= pIdProyecto_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (CASE WHEN pEsEntidadBasica IS NOT NULL THEN `EsEntidadBasica` = pEsEntidadBasica
         ELSE (pEsEntidadBasica_Start IS NULL OR `EsEntidadBasica` >= pEsEntidadBasica_Start) AND (pEsEntidadBasica_End IS NULL OR `EsEntidadBasica` <= pEsEntidadBasica_End) END)
    AND (pTablaPersistencia IS NULL OR `TablaPersistencia` LIKE CASE pTablaPersistencia_ExactMatching WHEN 1 THEN pTablaPersistencia ELSE CONCAT('%', pTablaPersistencia, '%') END)
    AND (pNamespaceEntidad IS NULL OR `NamespaceEntidad` LIKE CASE pNamespaceEntidad_ExactMatching WHEN 1 THEN pNamespaceEntidad ELSE CONCAT('%', pNamespaceEntidad, '%') END)
    AND (pNamespaceView IS NULL OR `NamespaceView` LIKE CASE pNamespaceView_ExactMatching WHEN 1 THEN pNamespaceView ELSE CONCAT('%', pNamespaceView, '%') END)
    AND (pNamespaceHandler IS NULL OR `NamespaceHandler` LIKE CASE pNamespaceHandler_ExactMatching WHEN 1 THEN pNamespaceHandler ELSE CONCAT('%', pNamespaceHandler, '%') END)
    AND (CASE WHEN pEsCacheable IS NOT NULL THEN `EsCacheable` = pEsCacheable
         ELSE (pEsCacheable_Start IS NULL OR `EsCacheable` >= pEsCacheable_Start) AND (pEsCacheable_End IS NULL OR `EsCacheable` <= pEsCacheable_End) END)
    AND (CASE WHEN pCrearEntity IS NOT NULL THEN `CrearEntity` = pCrearEntity
         ELSE (pCrearEntity_Start IS NULL OR `CrearEntity` >= pCrearEntity_Start) AND (pCrearEntity_End IS NULL OR `CrearEntity` <= pCrearEntity_End) END)
    AND (CASE WHEN pCrearView IS NOT NULL THEN `CrearView` = pCrearView
         ELSE (pCrearView_Start IS NULL OR `CrearView` >= pCrearView_Start) AND (pCrearView_End IS NULL OR `CrearView` <= pCrearView_End) END)
    AND (CASE WHEN pCrearHandler IS NOT NULL THEN `CrearHandler` = pCrearHandler
         ELSE (pCrearHandler_Start IS NULL OR `CrearHandler` >= pCrearHandler_Start) AND (pCrearHandler_End IS NULL OR `CrearHandler` <= pCrearHandler_End) END)
    AND (CASE WHEN pFechaGeneracion IS NOT NULL THEN `FechaGeneracion` = pFechaGeneracion
         ELSE (pFechaGeneracion_Start IS NULL OR `FechaGeneracion` >= pFechaGeneracion_Start) AND (pFechaGeneracion_End IS NULL OR `FechaGeneracion` <= pFechaGeneracion_End) END)
    AND (CASE WHEN pFechaEdicion IS NOT NULL THEN `FechaEdicion` = pFechaEdicion
         ELSE (pFechaEdicion_Start IS NULL OR `FechaEdicion` >= pFechaEdicion_Start) AND (pFechaEdicion_End IS NULL OR `FechaEdicion` <= pFechaEdicion_End) END);
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_New //
CREATE PROCEDURE f_DefinicionEnum_New(
  IN pIdProyecto BIGINT,
  IN pNombre VARCHAR(50),
  IN pFechaGeneracion DATETIME,
  IN pFechaEdicion DATETIME,
  OUT pId BIGINT)
BEGIN
  INSERT INTO `DefinicionEnum` (`IdProyecto`, `Nombre`, `FechaGeneracion`, `FechaEdicion`)
  VALUES (pIdProyecto, pNombre, pFechaGeneracion, pFechaEdicion);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_Update //
CREATE PROCEDURE f_DefinicionEnum_Update(
  IN pId BIGINT,
  IN pIdProyecto BIGINT,
  IN pNombre VARCHAR(50),
  IN pFechaGeneracion DATETIME,
  IN pFechaEdicion DATETIME)
BEGIN
  UPDATE `DefinicionEnum` SET
    `IdProyecto` = pIdProyecto,
    `Nombre` = pNombre,
    `FechaGeneracion` = pFechaGeneracion,
    `FechaEdicion` = pFechaEdicion
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_Delete //
CREATE PROCEDURE f_DefinicionEnum_Delete(
  IN pId BIGINT)
BEGIN
  DELETE FROM `DefinicionEnum` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_FindAll //
CREATE PROCEDURE f_DefinicionEnum_FindAll()
BEGIN
  SELECT `Id`, `IdProyecto`, `Nombre`, `FechaGeneracion`, `FechaEdicion`
  FROM `DefinicionEnum`;
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_FindById //
CREATE PROCEDURE f_DefinicionEnum_FindById(
  IN pId BIGINT)
BEGIN
  SELECT `Id`, `IdProyecto`, `Nombre`, `FechaGeneracion`, `FechaEdicion`
  FROM `DefinicionEnum`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_FindBy //
CREATE PROCEDURE f_DefinicionEnum_FindBy(
  IN pId BIGINT,
  IN pIdProyecto BIGINT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(50),
  IN pFechaGeneracion DATETIME,
  IN pFechaEdicion DATETIME)
BEGIN
  SELECT `Id`, `IdProyecto`, `Nombre`, `FechaGeneracion`, `FechaEdicion`
  FROM `DefinicionEnum`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdProyecto IS NULL OR `IdProyecto` = pIdProyecto)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pFechaGeneracion IS NULL OR `FechaGeneracion` = pFechaGeneracion)
    AND (pFechaEdicion IS NULL OR `FechaEdicion` = pFechaEdicion);
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_FindByRange //
CREATE PROCEDURE f_DefinicionEnum_FindByRange(
  IN pId_Start BIGINT,
  IN pId_End BIGINT,
  IN pId BIGINT,
  IN pIdProyecto_Start BIGINT,
  IN pIdProyecto_End BIGINT,
  IN pIdProyecto BIGINT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(50),
  IN pFechaGeneracion_Start DATETIME,
  IN pFechaGeneracion_End DATETIME,
  IN pFechaGeneracion DATETIME,
  IN pFechaEdicion_Start DATETIME,
  IN pFechaEdicion_End DATETIME,
  IN pFechaEdicion DATETIME)
BEGIN
  SELECT `Id`, `IdProyecto`, `Nombre`, `FechaGeneracion`, `FechaEdicion`
  FROM `DefinicionEnum`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdProyecto IS NOT NULL THEN `IdProyecto` = pIdProyecto
         ELSE (pIdProyecto_Start IS NULL OR `IdProyecto` >= pIdProyecto_Start) AND (pIdProyecto_End IS NULL OR `IdProyecto` <= pIdProyecto_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (CASE WHEN pFechaGeneracion IS NOT NULL THEN `FechaGeneracion` = pFechaGeneracion
         ELSE (pFechaGeneracion_Start IS NULL OR `FechaGeneracion` >= pFechaGeneracion_Start) AND (pFechaGeneracion_End IS NULL OR `FechaGeneracion` <= pFechaGeneracion_End) END)
    AND (CASE WHEN pFechaEdicion IS NOT NULL THEN `FechaEdicion` = pFechaEdicion
         ELSE (pFechaEdicion_Start IS NULL OR `FechaEdicion` >= pFechaEdicion_Start) AND (pFechaEdicion_End IS NULL OR `FechaEdicion` <= pFechaEdicion_End) END);
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_New //
CREATE PROCEDURE f_ValoresEnum_New(
  IN pValor INT,
  IN pNombre VARCHAR(50),
  IN pIdDefinicionEnum BIGINT,
  OUT pId BIGINT)
BEGIN
  INSERT INTO `ValoresEnum` (`Valor`, `Nombre`, `IdDefinicionEnum`)
  VALUES (pValor, pNombre, pIdDefinicionEnum);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_Update //
CREATE PROCEDURE f_ValoresEnum_Update(
  IN pId BIGINT,
  IN pValor INT,
  IN pNombre VARCHAR(50),
  IN pIdDefinicionEnum BIGINT)
BEGIN
  UPDATE `ValoresEnum` SET
    `Valor` = pValor,
    `Nombre` = pNombre,
    `IdDefinicionEnum` = pIdDefinicionEnum
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_Delete //
CREATE PROCEDURE f_ValoresEnum_Delete(
  IN pId BIGINT)
BEGIN
  DELETE FROM `ValoresEnum` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_FindAll //
CREATE PROCEDURE f_ValoresEnum_FindAll()
BEGIN
  SELECT `Id`, `Valor`, `Nombre`, `IdDefinicionEnum`
  FROM `ValoresEnum`;
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_FindById //
CREATE PROCEDURE f_ValoresEnum_FindById(
  IN pId BIGINT)
BEGIN
  SELECT `Id`, `Valor`, `Nombre`, `IdDefinicionEnum`
  FROM `ValoresEnum`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_FindBy //
CREATE PROCEDURE f_ValoresEnum_FindBy(
  IN pId BIGINT,
  IN pValor INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(50),
  IN pIdDefinicionEnum BIGINT)
BEGIN
  SELECT `Id`, `Valor`, `Nombre`, `IdDefinicionEnum`
  FROM `ValoresEnum`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pValor IS NULL OR `Valor` = pValor)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pIdDefinicionEnum IS NULL OR `IdDefinicionEnum` = pIdDefinicionEnum);
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_FindByRange //
CREATE PROCEDURE f_ValoresEnum_FindByRange(
  IN pId_Start BIGINT,
  IN pId_End BIGINT,
  IN pId BIGINT,
  IN pValor_Start INT,
  IN pValor_End INT,
  IN pValor INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(50),
  IN pIdDefinicionEnum_Start BIGINT,
  IN pIdDefinicionEnum_End BIGINT,
  IN pIdDefinicionEnum BIGINT)
BEGIN
  SELECT `Id`, `Valor`, `Nombre`, `IdDefinicionEnum`
  FROM `ValoresEnum`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pValor IS NOT NULL THEN `Valor` = pValor
         ELSE (pValor_Start IS NULL OR `Valor` >= pValor_Start) AND (pValor_End IS NULL OR `Valor` <= pValor_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (CASE WHEN pIdDefinicionEnum IS NOT NULL THEN `IdDefinicionEnum` = pIdDefinicionEnum
         ELSE (pIdDefinicionEnum_Start IS NULL OR `IdDefinicionEnum` >= pIdDefinicionEnum_Start) AND (pIdDefinicionEnum_End IS NULL OR `IdDefinicionEnum` <= pIdDefinicionEnum_End) END);
END //

DROP PROCEDURE IF EXISTS f_Atributo_New //
CREATE PROCEDURE f_Atributo_New(
  IN pIdClase BIGINT,
  IN pPosicionAtributo INT,
  IN pNombre VARCHAR(100),
  IN pTipoBD VARCHAR(30),
  IN pLongitudCampoBD INT,
  IN pPrecision INT,
  IN pEscala INT,
  IN pEsNullable BOOLEAN,
  IN pAlcance VARCHAR(10),
  IN pEsIdentity BOOLEAN,
  IN pEsClaveLogica BOOLEAN,
  IN pEsFK BOOLEAN,
  IN pEsEnum BOOLEAN,
  IN pNombreFK VARCHAR(100),
  IN pTipoEntidadFK VARCHAR(100),
  IN pNamespaceFK VARCHAR(100),
  IN pEsColeccion BOOLEAN,
  IN pTipoEntidadColeccion VARCHAR(100),
  IN pNamespaceColeccion VARCHAR(100),
  IN pPropiedadFiltroDeColeccion VARCHAR(100),
  IN pEsEntidadReferencia BOOLEAN,
  IN pTipoEntidadReferencia VARCHAR(100),
  IN pIdEnum BIGINT,
  IN pNamespaceEntidadReferencia VARCHAR(100),
  OUT pId BIGINT)
BEGIN
  INSERT INTO `Atributo` (`IdClase`, `PosicionAtributo`, `Nombre`, `TipoBD`, `LongitudCampoBD`, `Precision`, `Escala`, `EsNullable`, `Alcance`, `EsIdentity`, `EsClaveLogica`, `EsFK`, `EsEnum`, `NombreFK`, `TipoEntidadFK`, `NamespaceFK`, `EsColeccion`, `TipoEntidadColeccion`, `NamespaceColeccion`, `PropiedadFiltroDeColeccion`, `EsEntidadReferencia`, `TipoEntidadReferencia`, `IdEnum`, `NamespaceEntidadReferencia`)
  VALUES (pIdClase, pPosicionAtributo, pNombre, pTipoBD, pLongitudCampoBD, pPrecision, pEscala, pEsNullable, pAlcance, pEsIdentity, pEsClaveLogica, pEsFK, pEsEnum, pNombreFK, pTipoEntidadFK, pNamespaceFK, pEsColeccion, pTipoEntidadColeccion, pNamespaceColeccion, pPropiedadFiltroDeColeccion, pEsEntidadReferencia, pTipoEntidadReferencia, pIdEnum, pNamespaceEntidadReferencia);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Atributo_Update //
CREATE PROCEDURE f_Atributo_Update(
  IN pId BIGINT,
  IN pIdClase BIGINT,
  IN pPosicionAtributo INT,
  IN pNombre VARCHAR(100),
  IN pTipoBD VARCHAR(30),
  IN pLongitudCampoBD INT,
  IN pPrecision INT,
  IN pEscala INT,
  IN pEsNullable BOOLEAN,
  IN pAlcance VARCHAR(10),
  IN pEsIdentity BOOLEAN,
  IN pEsClaveLogica BOOLEAN,
  IN pEsFK BOOLEAN,
  IN pEsEnum BOOLEAN,
  IN pNombreFK VARCHAR(100),
  IN pTipoEntidadFK VARCHAR(100),
  IN pNamespaceFK VARCHAR(100),
  IN pEsColeccion BOOLEAN,
  IN pTipoEntidadColeccion VARCHAR(100),
  IN pNamespaceColeccion VARCHAR(100),
  IN pPropiedadFiltroDeColeccion VARCHAR(100),
  IN pEsEntidadReferencia BOOLEAN,
  IN pTipoEntidadReferencia VARCHAR(100),
  IN pIdEnum BIGINT,
  IN pNamespaceEntidadReferencia VARCHAR(100))
BEGIN
  UPDATE `Atributo` SET
    `IdClase` = pIdClase,
    `PosicionAtributo` = pPosicionAtributo,
    `Nombre` = pNombre,
    `TipoBD` = pTipoBD,
    `LongitudCampoBD` = pLongitudCampoBD,
    `Precision` = pPrecision,
    `Escala` = pEscala,
    `EsNullable` = pEsNullable,
    `Alcance` = pAlcance,
    `EsIdentity` = pEsIdentity,
    `EsClaveLogica` = pEsClaveLogica,
    `EsFK` = pEsFK,
    `EsEnum` = pEsEnum,
    `NombreFK` = pNombreFK,
    `TipoEntidadFK` = pTipoEntidadFK,
    `NamespaceFK` = pNamespaceFK,
    `EsColeccion` = pEsColeccion,
    `TipoEntidadColeccion` = pTipoEntidadColeccion,
    `NamespaceColeccion` = pNamespaceColeccion,
    `PropiedadFiltroDeColeccion` = pPropiedadFiltroDeColeccion,
    `EsEntidadReferencia` = pEsEntidadReferencia,
    `TipoEntidadReferencia` = pTipoEntidadReferencia,
    `IdEnum` = pIdEnum,
    `NamespaceEntidadReferencia` = pNamespaceEntidadReferencia
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Atributo_Delete //
CREATE PROCEDURE f_Atributo_Delete(
  IN pId BIGINT)
BEGIN
  DELETE FROM `Atributo` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Atributo_FindAll //
CREATE PROCEDURE f_Atributo_FindAll()
BEGIN
  SELECT `Id`, `IdClase`, `PosicionAtributo`, `Nombre`, `TipoBD`, `LongitudCampoBD`, `Precision`, `Escala`, `EsNullable`, `Alcance`, `EsIdentity`, `EsClaveLogica`, `EsFK`, `EsEnum`, `NombreFK`, `TipoEntidadFK`, `NamespaceFK`, `EsColeccion`, `TipoEntidadColeccion`, `NamespaceColeccion`, `PropiedadFiltroDeColeccion`, `EsEntidadReferencia`, `TipoEntidadReferencia`, `IdEnum`, `NamespaceEntidadReferencia`
  FROM `Atributo`;
END //

DROP PROCEDURE IF EXISTS f_Atributo_FindById //
CREATE PROCEDURE f_Atributo_FindById(
  IN pId BIGINT)
BEGIN
  SELECT `Id`, `IdClase`, `PosicionAtributo`, `Nombre`, `TipoBD`, `LongitudCampoBD`, `Precision`, `Escala`, `EsNullable`, `Alcance`, `EsIdentity`, `EsClaveLogica`, `EsFK`, `EsEnum`, `NombreFK`, `TipoEntidadFK`, `NamespaceFK`, `EsColeccion`, `TipoEntidadColeccion`, `NamespaceColeccion`, `PropiedadFiltroDeColeccion`, `EsEntidadReferencia`, `TipoEntidadReferencia`, `IdEnum`, `NamespaceEntidadReferencia`
  FROM `Atributo`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Atributo_FindBy //
CREATE PROCEDURE f_Atributo_FindBy(
  IN pId BIGINT,
  IN pIdClase BIGINT,
  IN pPosicionAtributo INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pTipoBD_ExactMatching INT,
  IN pTipoBD VARCHAR(30),
  IN pLongitudCampoBD INT,
  IN pPrecision INT,
  IN pEscala INT,
  IN pEsNullable BOOLEAN,
  IN pAlcance_ExactMatching INT,
  IN pAlcance VARCHAR(10),
  IN pEsIdentity BOOLEAN,
  IN pEsClaveLogica BOOLEAN,
  IN pEsFK BOOLEAN,
  IN pEsEnum BOOLEAN,
  IN pNombreFK_ExactMatching INT,
  IN pNombreFK VARCHAR(100),
  IN pTipoEntidadFK_ExactMatching INT,
  IN pTipoEntidadFK VARCHAR(100),
  IN pNamespaceFK_ExactMatching INT,
  IN pNamespaceFK VARCHAR(100),
  IN pEsColeccion BOOLEAN,
  IN pTipoEntidadColeccion_ExactMatching INT,
  IN pTipoEntidadColeccion VARCHAR(100),
  IN pNamespaceColeccion_ExactMatching INT,
  IN pNamespaceColeccion VARCHAR(100),
  IN pPropiedadFiltroDeColeccion_ExactMatching INT,
  IN pPropiedadFiltroDeColeccion VARCHAR(100),
  IN pEsEntidadReferencia BOOLEAN,
  IN pTipoEntidadReferencia_ExactMatching INT,
  IN pTipoEntidadReferencia VARCHAR(100),
  IN pIdEnum BIGINT,
  IN pNamespaceEntidadReferencia_ExactMatching INT,
  IN pNamespaceEntidadReferencia VARCHAR(100))
BEGIN
  SELECT `Id`, `IdClase`, `PosicionAtributo`, `Nombre`, `TipoBD`, `LongitudCampoBD`, `Precision`, `Escala`, `EsNullable`, `Alcance`, `EsIdentity`, `EsClaveLogica`, `EsFK`, `EsEnum`, `NombreFK`, `TipoEntidadFK`, `NamespaceFK`, `EsColeccion`, `TipoEntidadColeccion`, `NamespaceColeccion`, `PropiedadFiltroDeColeccion`, `EsEntidadReferencia`, `TipoEntidadReferencia`, `IdEnum`, `NamespaceEntidadReferencia`
  FROM `Atributo`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdClase IS NULL OR `IdClase` = pIdClase)
    AND (pPosicionAtributo IS NULL OR `PosicionAtributo` = pPosicionAtributo)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pTipoBD IS NULL OR `TipoBD` LIKE CASE pTipoBD_ExactMatching WHEN 1 THEN pTipoBD ELSE CONCAT('%', pTipoBD, '%') END)
    AND (pLongitudCampoBD IS NULL OR `LongitudCampoBD` = pLongitudCampoBD)
    AND (pPrecision IS NULL OR `Precision` = pPrecision)
    AND (pEscala IS NULL OR `Escala` = pEscala)
    AND (pEsNullable IS NULL OR `EsNullable` = pEsNullable)
    AND (pAlcance IS NULL OR `Alcance` LIKE CASE pAlcance_ExactMatching WHEN 1 THEN pAlcance ELSE CONCAT('%', pAlcance, '%') END)
    AND (pEsIdentity IS NULL OR `EsIdentity` = pEsIdentity)
    AND (pEsClaveLogica IS NULL OR `EsClaveLogica` = pEsClaveLogica)
    AND (pEsFK IS NULL OR `EsFK` = pEsFK)
    AND (pEsEnum IS NULL OR `EsEnum` = pEsEnum)
    AND (pNombreFK IS NULL OR `NombreFK` LIKE CASE pNombreFK_ExactMatching WHEN 1 THEN pNombreFK ELSE CONCAT('%', pNombreFK, '%') END)
    AND (pTipoEntidadFK IS NULL OR `TipoEntidadFK` LIKE CASE pTipoEntidadFK_ExactMatching WHEN 1 THEN pTipoEntidadFK ELSE CONCAT('%', pTipoEntidadFK, '%') END)
    AND (pNamespaceFK IS NULL OR `NamespaceFK` LIKE CASE pNamespaceFK_ExactMatching WHEN 1 THEN pNamespaceFK ELSE CONCAT('%', pNamespaceFK, '%') END)
    AND (pEsColeccion IS NULL OR `EsColeccion` = pEsColeccion)
    AND (pTipoEntidadColeccion IS NULL OR `TipoEntidadColeccion` LIKE CASE pTipoEntidadColeccion_ExactMatching WHEN 1 THEN pTipoEntidadColeccion ELSE CONCAT('%', pTipoEntidadColeccion, '%') END)
    AND (pNamespaceColeccion IS NULL OR `NamespaceColeccion` LIKE CASE pNamespaceColeccion_ExactMatching WHEN 1 THEN pNamespaceColeccion ELSE CONCAT('%', pNamespaceColeccion, '%') END)
    AND (pPropiedadFiltroDeColeccion IS NULL OR `PropiedadFiltroDeColeccion` LIKE CASE pPropiedadFiltroDeColeccion_ExactMatching WHEN 1 THEN pPropiedadFiltroDeColeccion ELSE CONCAT('%', pPropiedadFiltroDeColeccion, '%') END)
    AND (pEsEntidadReferencia IS NULL OR `EsEntidadReferencia` = pEsEntidadReferencia)
    AND (pTipoEntidadReferencia IS NULL OR `TipoEntidadReferencia` LIKE CASE pTipoEntidadReferencia_ExactMatching WHEN 1 THEN pTipoEntidadReferencia ELSE CONCAT('%', pTipoEntidadReferencia, '%') END)
    AND (pIdEnum IS NULL OR `IdEnum` = pIdEnum)
    AND (pNamespaceEntidadReferencia IS NULL OR `NamespaceEntidadReferencia` LIKE CASE pNamespaceEntidadReferencia_ExactMatching WHEN 1 THEN pNamespaceEntidadReferencia ELSE CONCAT('%', pNamespaceEntidadReferencia, '%') END);
END //

DROP PROCEDURE IF EXISTS f_Atributo_FindByRange //
CREATE PROCEDURE f_Atributo_FindByRange(
  IN pId_Start BIGINT,
  IN pId_End BIGINT,
  IN pId BIGINT,
  IN pIdClase_Start BIGINT,
  IN pIdClase_End BIGINT,
  IN pIdClase BIGINT,
  IN pPosicionAtributo_Start INT,
  IN pPosicionAtributo_End INT,
  IN pPosicionAtributo INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(100),
  IN pTipoBD_ExactMatching INT,
  IN pTipoBD VARCHAR(30),
  IN pLongitudCampoBD_Start INT,
  IN pLongitudCampoBD_End INT,
  IN pLongitudCampoBD INT,
  IN pPrecision_Start INT,
  IN pPrecision_End INT,
  IN pPrecision INT,
  IN pEscala_Start INT,
  IN pEscala_End INT,
  IN pEscala INT,
  IN pEsNullable_Start BOOLEAN,
  IN pEsNullable_End BOOLEAN,
  IN pEsNullable BOOLEAN,
  IN pAlcance_ExactMatching INT,
  IN pAlcance VARCHAR(10),
  IN pEsIdentity_Start BOOLEAN,
  IN pEsIdentity_End BOOLEAN,
  IN pEsIdentity BOOLEAN,
  IN pEsClaveLogica_Start BOOLEAN,
  IN pEsClaveLogica_End BOOLEAN,
  IN pEsClaveLogica BOOLEAN,
  IN pEsFK_Start BOOLEAN,
  IN pEsFK_End BOOLEAN,
  IN pEsFK BOOLEAN,
  IN pEsEnum_Start BOOLEAN,
  IN pEsEnum_End BOOLEAN,
  IN pEsEnum BOOLEAN,
  IN pNombreFK_ExactMatching INT,
  IN pNombreFK VARCHAR(100),
  IN pTipoEntidadFK_ExactMatching INT,
  IN pTipoEntidadFK VARCHAR(100),
  IN pNamespaceFK_ExactMatching INT,
  IN pNamespaceFK VARCHAR(100),
  IN pEsColeccion_Start BOOLEAN,
  IN pEsColeccion_End BOOLEAN,
  IN pEsColeccion BOOLEAN,
  IN pTipoEntidadColeccion_ExactMatching INT,
  IN pTipoEntidadColeccion VARCHAR(100),
  IN pNamespaceColeccion_ExactMatching INT,
  IN pNamespaceColeccion VARCHAR(100),
  IN pPropiedadFiltroDeColeccion_ExactMatching INT,
  IN pPropiedadFiltroDeColeccion VARCHAR(100),
  IN pEsEntidadReferencia_Start BOOLEAN,
  IN pEsEntidadReferencia_End BOOLEAN,
  IN pEsEntidadReferencia BOOLEAN,
  IN pTipoEntidadReferencia_ExactMatching INT,
  IN pTipoEntidadReferencia VARCHAR(100),
  IN pIdEnum_Start BIGINT,
  IN pIdEnum_End BIGINT,
  IN pIdEnum BIGINT,
  IN pNamespaceEntidadReferencia_ExactMatching INT,
  IN pNamespaceEntidadReferencia VARCHAR(100))
BEGIN
  SELECT `Id`, `IdClase`, `PosicionAtributo`, `Nombre`, `TipoBD`, `LongitudCampoBD`, `Precision`, `Escala`, `EsNullable`, `Alcance`, `EsIdentity`, `EsClaveLogica`, `EsFK`, `EsEnum`, `NombreFK`, `TipoEntidadFK`, `NamespaceFK`, `EsColeccion`, `TipoEntidadColeccion`, `NamespaceColeccion`, `PropiedadFiltroDeColeccion`, `EsEntidadReferencia`, `TipoEntidadReferencia`, `IdEnum`, `NamespaceEntidadReferencia`
  FROM `Atributo`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdClase IS NOT NULL THEN `IdClase` = pIdClase
         ELSE (pIdClase_Start IS NULL OR `IdClase` >= pIdClase_Start) AND (pIdClase_End IS NULL OR `IdClase` <= pIdClase_End) END)
    AND (CASE WHEN pPosicionAtributo IS NOT NULL THEN `PosicionAtributo` = pPosicionAtributo
         ELSE (pPosicionAtributo_Start IS NULL OR `PosicionAtributo` >= pPosicionAtributo_Start) AND (pPosicionAtributo_End IS NULL OR `PosicionAtributo` <= pPosicionAtributo_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pTipoBD IS NULL OR `TipoBD` LIKE CASE pTipoBD_ExactMatching WHEN 1 THEN pTipoBD ELSE CONCAT('%', pTipoBD, '%') END)
    AND (CASE WHEN pLongitudCampoBD IS NOT NULL THEN `LongitudCampoBD` = pLongitudCampoBD
         ELSE (pLongitudCampoBD_Start IS NULL OR `LongitudCampoBD` >= pLongitudCampoBD_Start) AND (pLongitudCampoBD_End IS NULL OR `LongitudCampoBD` <= pLongitudCampoBD_End) END)
    AND (CASE WHEN pPrecision IS NOT NULL THEN `Precision` = pPrecision
         ELSE (pPrecision_Start IS NULL OR `Precision` >= pPrecision_Start) AND (pPrecision_End IS NULL OR `Precision` <= pPrecision_End) END)
    AND (CASE WHEN pEscala IS NOT NULL THEN `Escala` = pEscala
         ELSE (pEscala_Start IS NULL OR `Escala` >= pEscala_Start) AND (pEscala_End IS NULL OR `Escala` <= pEscala_End) END)
    AND (CASE WHEN pEsNullable IS NOT NULL THEN `EsNullable` = pEsNullable
         ELSE (pEsNullable_Start IS NULL OR `EsNullable` >= pEsNullable_Start) AND (pEsNullable_End IS NULL OR `EsNullable` <= pEsNullable_End) END)
    AND (pAlcance IS NULL OR `Alcance` LIKE CASE pAlcance_ExactMatching WHEN 1 THEN pAlcance ELSE CONCAT('%', pAlcance, '%') END)
    AND (CASE WHEN pEsIdentity IS NOT NULL THEN `EsIdentity` = pEsIdentity
         ELSE (pEsIdentity_Start IS NULL OR `EsIdentity` >= pEsIdentity_Start) AND (pEsIdentity_End IS NULL OR `EsIdentity` <= pEsIdentity_End) END)
    AND (CASE WHEN pEsClaveLogica IS NOT NULL THEN `EsClaveLogica` = pEsClaveLogica
         ELSE (pEsClaveLogica_Start IS NULL OR `EsClaveLogica` >= pEsClaveLogica_Start) AND (pEsClaveLogica_End IS NULL OR `EsClaveLogica` <= pEsClaveLogica_End) END)
    AND (CASE WHEN pEsFK IS NOT NULL THEN `EsFK` = pEsFK
         ELSE (pEsFK_Start IS NULL OR `EsFK` >= pEsFK_Start) AND (pEsFK_End IS NULL OR `EsFK` <= pEsFK_End) END)
    AND (CASE WHEN pEsEnum IS NOT NULL THEN `EsEnum` = pEsEnum
         ELSE (pEsEnum_Start IS NULL OR `EsEnum` >= pEsEnum_Start) AND (pEsEnum_End IS NULL OR `EsEnum` <= pEsEnum_End) END)
    AND (pNombreFK IS NULL OR `NombreFK` LIKE CASE pNombreFK_ExactMatching WHEN 1 THEN pNombreFK ELSE CONCAT('%', pNombreFK, '%') END)
    AND (pTipoEntidadFK IS NULL OR `TipoEntidadFK` LIKE CASE pTipoEntidadFK_ExactMatching WHEN 1 THEN pTipoEntidadFK ELSE CONCAT('%', pTipoEntidadFK, '%') END)
    AND (pNamespaceFK IS NULL OR `NamespaceFK` LIKE CASE pNamespaceFK_ExactMatching WHEN 1 THEN pNamespaceFK ELSE CONCAT('%', pNamespaceFK, '%') END)
    AND (CASE WHEN pEsColeccion IS NOT NULL THEN `EsColeccion` = pEsColeccion
         ELSE (pEsColeccion_Start IS NULL OR `EsColeccion` >= pEsColeccion_Start) AND (pEsColeccion_End IS NULL OR `EsColeccion` <= pEsColeccion_End) END)
    AND (pTipoEntidadColeccion IS NULL OR `TipoEntidadColeccion` LIKE CASE pTipoEntidadColeccion_ExactMatching WHEN 1 THEN pTipoEntidadColeccion ELSE CONCAT('%', pTipoEntidadColeccion, '%') END)
    AND (pNamespaceColeccion IS NULL OR `NamespaceColeccion` LIKE CASE pNamespaceColeccion_ExactMatching WHEN 1 THEN pNamespaceColeccion ELSE CONCAT('%', pNamespaceColeccion, '%') END)
    AND (pPropiedadFiltroDeColeccion IS NULL OR `PropiedadFiltroDeColeccion` LIKE CASE pPropiedadFiltroDeColeccion_ExactMatching WHEN 1 THEN pPropiedadFiltroDeColeccion ELSE CONCAT('%', pPropiedadFiltroDeColeccion, '%') END)
    AND (CASE WHEN pEsEntidadReferencia IS NOT NULL THEN `EsEntidadReferencia` = pEsEntidadReferencia
         ELSE (pEsEntidadReferencia_Start IS NULL OR `EsEntidadReferencia` >= pEsEntidadReferencia_Start) AND (pEsEntidadReferencia_End IS NULL OR `EsEntidadReferencia` <= pEsEntidadReferencia_End) END)
    AND (pTipoEntidadReferencia IS NULL OR `TipoEntidadReferencia` LIKE CASE pTipoEntidadReferencia_ExactMatching WHEN 1 THEN pTipoEntidadReferencia ELSE CONCAT('%', pTipoEntidadReferencia, '%') END)
    AND (CASE WHEN pIdEnum IS NOT NULL THEN `IdEnum` = pIdEnum
         ELSE (pIdEnum_Start IS NULL OR `IdEnum` >= pIdEnum_Start) AND (pIdEnum_End IS NULL OR `IdEnum` <= pIdEnum_End) END)
    AND (pNamespaceEntidadReferencia IS NULL OR `NamespaceEntidadReferencia` LIKE CASE pNamespaceEntidadReferencia_ExactMatching WHEN 1 THEN pNamespaceEntidadReferencia ELSE CONCAT('%', pNamespaceEntidadReferencia, '%') END);
END //

DROP PROCEDURE IF EXISTS f_Vista_New //
CREATE PROCEDURE f_Vista_New(
  IN pIdClaseBase BIGINT,
  IN pIdClaseVista BIGINT,
  IN pComentarios VARCHAR(140),
  IN pFechageneracion DATETIME,
  IN pFechaEdicion DATETIME,
  IN pBoolAux BOOLEAN,
  OUT pId BIGINT)
BEGIN
  INSERT INTO `Vista` (`IdClaseBase`, `IdClaseVista`, `Comentarios`, `Fechageneracion`, `FechaEdicion`, `BoolAux`)
  VALUES (pIdClaseBase, pIdClaseVista, pComentarios, pFechageneracion, pFechaEdicion, pBoolAux);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Vista_Update //
CREATE PROCEDURE f_Vista_Update(
  IN pId BIGINT,
  IN pIdClaseBase BIGINT,
  IN pIdClaseVista BIGINT,
  IN pComentarios VARCHAR(140),
  IN pFechageneracion DATETIME,
  IN pFechaEdicion DATETIME,
  IN pBoolAux BOOLEAN)
BEGIN
  UPDATE `Vista` SET
    `IdClaseBase` = pIdClaseBase,
    `IdClaseVista` = pIdClaseVista,
    `Comentarios` = pComentarios,
    `Fechageneracion` = pFechageneracion,
    `FechaEdicion` = pFechaEdicion,
    `BoolAux` = pBoolAux
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Vista_Delete //
CREATE PROCEDURE f_Vista_Delete(
  IN pId BIGINT)
BEGIN
  DELETE FROM `Vista` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Vista_FindAll //
CREATE PROCEDURE f_Vista_FindAll()
BEGIN
  SELECT `Id`, `IdClaseBase`, `IdClaseVista`, `Comentarios`, `Fechageneracion`, `FechaEdicion`, `BoolAux`
  FROM `Vista`;
END //

DROP PROCEDURE IF EXISTS f_Vista_FindById //
CREATE PROCEDURE f_Vista_FindById(
  IN pId BIGINT)
BEGIN
  SELECT `Id`, `IdClaseBase`, `IdClaseVista`, `Comentarios`, `Fechageneracion`, `FechaEdicion`, `BoolAux`
  FROM `Vista`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Vista_FindBy //
CREATE PROCEDURE f_Vista_FindBy(
  IN pId BIGINT,
  IN pIdClaseBase BIGINT,
  IN pIdClaseVista BIGINT,
  IN pComentarios_ExactMatching INT,
  IN pComentarios VARCHAR(140),
  IN pFechageneracion DATETIME,
  IN pFechaEdicion DATETIME,
  IN pBoolAux BOOLEAN)
BEGIN
  SELECT `Id`, `IdClaseBase`, `IdClaseVista`, `Comentarios`, `Fechageneracion`, `FechaEdicion`, `BoolAux`
  FROM `Vista`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdClaseBase IS NULL OR `IdClaseBase` = pIdClaseBase)
    AND (pIdClaseVista IS NULL OR `IdClaseVista` = pIdClaseVista)
    AND (pComentarios IS NULL OR `Comentarios` LIKE CASE pComentarios_ExactMatching WHEN 1 THEN pComentarios ELSE CONCAT('%', pComentarios, '%') END)
    AND (pFechageneracion IS NULL OR `Fechageneracion` = pFechageneracion)
    AND (pFechaEdicion IS NULL OR `FechaEdicion` = pFechaEdicion)
    AND (pBoolAux IS NULL OR `BoolAux` = pBoolAux);
END //

DROP PROCEDURE IF EXISTS f_Vista_FindByRange //
CREATE PROCEDURE f_Vista_FindByRange(
  IN pId_Start BIGINT,
  IN pId_End BIGINT,
  IN pId BIGINT,
  IN pIdClaseBase_Start BIGINT,
  IN pIdClaseBase_End BIGINT,
  IN pIdClaseBase BIGINT,
  IN pIdClaseVista_Start BIGINT,
  IN pIdClaseVista_End BIGINT,
  IN pIdClaseVista BIGINT,
  IN pComentarios_ExactMatching INT,
  IN pComentarios VARCHAR(140),
  IN pFechageneracion_Start DATETIME,
  IN pFechageneracion_End DATETIME,
  IN pFechageneracion DATETIME,
  IN pFechaEdicion_Start DATETIME,
  IN pFechaEdicion_End DATETIME,
  IN pFechaEdicion DATETIME,
  IN pBoolAux_Start BOOLEAN,
  IN pBoolAux_End BOOLEAN,
  IN pBoolAux BOOLEAN)
BEGIN
  SELECT `Id`, `IdClaseBase`, `IdClaseVista`, `Comentarios`, `Fechageneracion`, `FechaEdicion`, `BoolAux`
  FROM `Vista`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdClaseBase IS NOT NULL THEN `IdClaseBase` = pIdClaseBase
         ELSE (pIdClaseBase_Start IS NULL OR `IdClaseBase` >= pIdClaseBase_Start) AND (pIdClaseBase_End IS NULL OR `IdClaseBase` <= pIdClaseBase_End) END)
    AND (CASE WHEN pIdClaseVista IS NOT NULL THEN `IdClaseVista` = pIdClaseVista
         ELSE (pIdClaseVista_Start IS NULL OR `IdClaseVista` >= pIdClaseVista_Start) AND (pIdClaseVista_End IS NULL OR `IdClaseVista` <= pIdClaseVista_End) END)
    AND (pComentarios IS NULL OR `Comentarios` LIKE CASE pComentarios_ExactMatching WHEN 1 THEN pComentarios ELSE CONCAT('%', pComentarios, '%') END)
    AND (CASE WHEN pFechageneracion IS NOT NULL THEN `Fechageneracion` = pFechageneracion
         ELSE (pFechageneracion_Start IS NULL OR `Fechageneracion` >= pFechageneracion_Start) AND (pFechageneracion_End IS NULL OR `Fechageneracion` <= pFechageneracion_End) END)
    AND (CASE WHEN pFechaEdicion IS NOT NULL THEN `FechaEdicion` = pFechaEdicion
         ELSE (pFechaEdicion_Start IS NULL OR `FechaEdicion` >= pFechaEdicion_Start) AND (pFechaEdicion_End IS NULL OR `FechaEdicion` <= pFechaEdicion_End) END)
    AND (CASE WHEN pBoolAux IS NOT NULL THEN `BoolAux` = pBoolAux
         ELSE (pBoolAux_Start IS NULL OR `BoolAux` >= pBoolAux_Start) AND (pBoolAux_End IS NULL OR `BoolAux` <= pBoolAux_End) END);
END //

DROP PROCEDURE IF EXISTS f_ClaseDescripcion_New //
CREATE PROCEDURE f_ClaseDescripcion_New(
  IN pIdClase BIGINT,
  IN pnombreClase VARCHAR(100),
  IN pdescripcion VARCHAR(400),
  OUT pId BIGINT)
BEGIN
  INSERT INTO `ClaseDescripcion` (`IdClase`, `nombreClase`, `descripcion`)
  VALUES (pIdClase, pnombreClase, pdescripcion);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_ClaseDescripcion_Update //
CREATE PROCEDURE f_ClaseDescripcion_Update(
  IN pId BIGINT,
  IN pIdClase BIGINT,
  IN pnombreClase VARCHAR(100),
  IN pdescripcion VARCHAR(400))
BEGIN
  UPDATE `ClaseDescripcion` SET
    `IdClase` = pIdClase,
    `nombreClase` = pnombreClase,
    `descripcion` = pdescripcion
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ClaseDescripcion_Delete //
CREATE PROCEDURE f_ClaseDescripcion_Delete(
  IN pId BIGINT)
BEGIN
  DELETE FROM `ClaseDescripcion` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ClaseDescripcion_FindAll //
CREATE PROCEDURE f_ClaseDescripcion_FindAll()
BEGIN
  SELECT `Id`, `IdClase`, `nombreClase`, `descripcion`
  FROM `ClaseDescripcion`;
END //

DROP PROCEDURE IF EXISTS f_ClaseDescripcion_FindById //
CREATE PROCEDURE f_ClaseDescripcion_FindById(
  IN pId BIGINT)
BEGIN
  SELECT `Id`, `IdClase`, `nombreClase`, `descripcion`
  FROM `ClaseDescripcion`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ClaseDescripcion_FindBy //
CREATE PROCEDURE f_ClaseDescripcion_FindBy(
  IN pId BIGINT,
  IN pIdClase BIGINT,
  IN pnombreClase_ExactMatching INT,
  IN pnombreClase VARCHAR(100),
  IN pdescripcion_ExactMatching INT,
  IN pdescripcion VARCHAR(400))
BEGIN
  SELECT `Id`, `IdClase`, `nombreClase`, `descripcion`
  FROM `ClaseDescripcion`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdClase IS NULL OR `IdClase` = pIdClase)
    AND (pnombreClase IS NULL OR `nombreClase` LIKE CASE pnombreClase_ExactMatching WHEN 1 THEN pnombreClase ELSE CONCAT('%', pnombreClase, '%') END)
    AND (pdescripcion IS NULL OR `descripcion` LIKE CASE pdescripcion_ExactMatching WHEN 1 THEN pdescripcion ELSE CONCAT('%', pdescripcion, '%') END);
END //

DROP PROCEDURE IF EXISTS f_ClaseDescripcion_FindByRange //
CREATE PROCEDURE f_ClaseDescripcion_FindByRange(
  IN pId_Start BIGINT,
  IN pId_End BIGINT,
  IN pId BIGINT,
  IN pIdClase_Start BIGINT,
  IN pIdClase_End BIGINT,
  IN pIdClase BIGINT,
  IN pnombreClase_ExactMatching INT,
  IN pnombreClase VARCHAR(100),
  IN pdescripcion_ExactMatching INT,
  IN pdescripcion VARCHAR(400))
BEGIN
  SELECT `Id`, `IdClase`, `nombreClase`, `descripcion`
  FROM `ClaseDescripcion`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdClase IS NOT NULL THEN `IdClase` = pIdClase
         ELSE (pIdClase_Start IS NULL OR `IdClase` >= pIdClase_Start) AND (pIdClase_End IS NULL OR `IdClase` <= pIdClase_End) END)
    AND (pnombreClase IS NULL OR `nombreClase` LIKE CASE pnombreClase_ExactMatching WHEN 1 THEN pnombreClase ELSE CONCAT('%', pnombreClase, '%') END)
    AND (pdescripcion IS NULL OR `descripcion` LIKE CASE pdescripcion_ExactMatching WHEN 1 THEN pdescripcion ELSE CONCAT('%', pdescripcion, '%') END);
END //

DROP PROCEDURE IF EXISTS f_AtributoDescripcion_New //
CREATE PROCEDURE f_AtributoDescripcion_New(
  IN pIdAtributo BIGINT,
  IN pnombreclase VARCHAR(40),
  IN pnombreatributo VARCHAR(40),
  IN pdescripcionatributo VARCHAR(200),
  IN ptipodatoatributo VARCHAR(40),
  OUT pId BIGINT)
BEGIN
  INSERT INTO `AtributoDescripcion` (`IdAtributo`, `nombreclase`, `nombreatributo`, `descripcionatributo`, `tipodatoatributo`)
  VALUES (pIdAtributo, pnombreclase, pnombreatributo, pdescripcionatributo, ptipodatoatributo);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_AtributoDescripcion_Update //
CREATE PROCEDURE f_AtributoDescripcion_Update(
  IN pId BIGINT,
  IN pIdAtributo BIGINT,
  IN pnombreclase VARCHAR(40),
  IN pnombreatributo VARCHAR(40),
  IN pdescripcionatributo VARCHAR(200),
  IN ptipodatoatributo VARCHAR(40))
BEGIN
  UPDATE `AtributoDescripcion` SET
    `IdAtributo` = pIdAtributo,
    `nombreclase` = pnombreclase,
    `nombreatributo` = pnombreatributo,
    `descripcionatributo` = pdescripcionatributo,
    `tipodatoatributo` = ptipodatoatributo
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_AtributoDescripcion_Delete //
CREATE PROCEDURE f_AtributoDescripcion_Delete(
  IN pId BIGINT)
BEGIN
  DELETE FROM `AtributoDescripcion` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_AtributoDescripcion_FindAll //
CREATE PROCEDURE f_AtributoDescripcion_FindAll()
BEGIN
  SELECT `Id`, `IdAtributo`, `nombreclase`, `nombreatributo`, `descripcionatributo`, `tipodatoatributo`
  FROM `AtributoDescripcion`;
END //

DROP PROCEDURE IF EXISTS f_AtributoDescripcion_FindById //
CREATE PROCEDURE f_AtributoDescripcion_FindById(
  IN pId BIGINT)
BEGIN
  SELECT `Id`, `IdAtributo`, `nombreclase`, `nombreatributo`, `descripcionatributo`, `tipodatoatributo`
  FROM `AtributoDescripcion`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_AtributoDescripcion_FindBy //
CREATE PROCEDURE f_AtributoDescripcion_FindBy(
  IN pId BIGINT,
  IN pIdAtributo BIGINT,
  IN pnombreclase_ExactMatching INT,
  IN pnombreclase VARCHAR(40),
  IN pnombreatributo_ExactMatching INT,
  IN pnombreatributo VARCHAR(40),
  IN pdescripcionatributo_ExactMatching INT,
  IN pdescripcionatributo VARCHAR(200),
  IN ptipodatoatributo_ExactMatching INT,
  IN ptipodatoatributo VARCHAR(40))
BEGIN
  SELECT `Id`, `IdAtributo`, `nombreclase`, `nombreatributo`, `descripcionatributo`, `tipodatoatributo`
  FROM `AtributoDescripcion`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pIdAtributo IS NULL OR `IdAtributo` = pIdAtributo)
    AND (pnombreclase IS NULL OR `nombreclase` LIKE CASE pnombreclase_ExactMatching WHEN 1 THEN pnombreclase ELSE CONCAT('%', pnombreclase, '%') END)
    AND (pnombreatributo IS NULL OR `nombreatributo` LIKE CASE pnombreatributo_ExactMatching WHEN 1 THEN pnombreatributo ELSE CONCAT('%', pnombreatributo, '%') END)
    AND (pdescripcionatributo IS NULL OR `descripcionatributo` LIKE CASE pdescripcionatributo_ExactMatching WHEN 1 THEN pdescripcionatributo ELSE CONCAT('%', pdescripcionatributo, '%') END)
    AND (ptipodatoatributo IS NULL OR `tipodatoatributo` LIKE CASE ptipodatoatributo_ExactMatching WHEN 1 THEN ptipodatoatributo ELSE CONCAT('%', ptipodatoatributo, '%') END);
END //

DROP PROCEDURE IF EXISTS f_AtributoDescripcion_FindByRange //
CREATE PROCEDURE f_AtributoDescripcion_FindByRange(
  IN pId_Start BIGINT,
  IN pId_End BIGINT,
  IN pId BIGINT,
  IN pIdAtributo_Start BIGINT,
  IN pIdAtributo_End BIGINT,
  IN pIdAtributo BIGINT,
  IN pnombreclase_ExactMatching INT,
  IN pnombreclase VARCHAR(40),
  IN pnombreatributo_ExactMatching INT,
  IN pnombreatributo VARCHAR(40),
  IN pdescripcionatributo_ExactMatching INT,
  IN pdescripcionatributo VARCHAR(200),
  IN ptipodatoatributo_ExactMatching INT,
  IN ptipodatoatributo VARCHAR(40))
BEGIN
  SELECT `Id`, `IdAtributo`, `nombreclase`, `nombreatributo`, `descripcionatributo`, `tipodatoatributo`
  FROM `AtributoDescripcion`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pIdAtributo IS NOT NULL THEN `IdAtributo` = pIdAtributo
         ELSE (pIdAtributo_Start IS NULL OR `IdAtributo` >= pIdAtributo_Start) AND (pIdAtributo_End IS NULL OR `IdAtributo` <= pIdAtributo_End) END)
    AND (pnombreclase IS NULL OR `nombreclase` LIKE CASE pnombreclase_ExactMatching WHEN 1 THEN pnombreclase ELSE CONCAT('%', pnombreclase, '%') END)
    AND (pnombreatributo IS NULL OR `nombreatributo` LIKE CASE pnombreatributo_ExactMatching WHEN 1 THEN pnombreatributo ELSE CONCAT('%', pnombreatributo, '%') END)
    AND (pdescripcionatributo IS NULL OR `descripcionatributo` LIKE CASE pdescripcionatributo_ExactMatching WHEN 1 THEN pdescripcionatributo ELSE CONCAT('%', pdescripcionatributo, '%') END)
    AND (ptipodatoatributo IS NULL OR `tipodatoatributo` LIKE CASE ptipodatoatributo_ExactMatching WHEN 1 THEN ptipodatoatributo ELSE CONCAT('%', ptipodatoatributo, '%') END);
END //

DELIMITER ;
