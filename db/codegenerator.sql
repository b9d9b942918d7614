-- CodeGenerator2's database for MariaDB: the tables of Evvizo.Framework.EntityDefinitions (006)
-- and the stored procedures the persistence framework calls (f_<Table>_New/_Update/_Delete/
-- _FindAll/_FindById/_FindBy/_FindByRange), in the form of db/summit.sql: FK columns named by their
-- FKName, filters NULL-optional, strings matched with LIKE '%x%' unless _ExactMatching is 1,
-- ranges inclusive with either end open. Loading it again keeps the rows and replaces the
-- procedures.
CREATE TABLE IF NOT EXISTS `Cliente` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Nombre` VARCHAR(100) NOT NULL,
  `FechaCreacion` DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS `Proyecto` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdCliente` INT NOT NULL,
  `Nombre` VARCHAR(100) NOT NULL,
  `FechaCreacion` DATETIME NOT NULL,
  `Path` VARCHAR(500) NOT NULL
);
CREATE TABLE IF NOT EXISTS `Clase` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdProyecto` INT NOT NULL,
  `Nombre` VARCHAR(100) NULL,
  `EsEntidadBasica` BOOLEAN NOT NULL,
  `TablaPersistencia` VARCHAR(100) NULL,
  `NamespaceEntidad` VARCHAR(100) NULL,
  `NamespaceView` VARCHAR(100) NULL,
  `NamespaceHandler` VARCHAR(100) NULL,
  `EsCacheable` BOOLEAN NOT NULL,
  `CrearEntity` BOOLEAN NOT NULL,
  `CrearView` BOOLEAN NOT NULL,
  `CrearHandler` BOOLEAN NOT NULL,
  `FechaGeneracion` DATETIME NULL,
  `FechaEdicion` DATETIME NULL
);
CREATE TABLE IF NOT EXISTS `DefinicionEnum` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Nombre` VARCHAR(50) NOT NULL
);
CREATE TABLE IF NOT EXISTS `ValoresEnum` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Valor` SMALLINT NOT NULL,
  `Nombre` VARCHAR(50) NOT NULL,
  `IdDefincion` INT NOT NULL
);
CREATE TABLE IF NOT EXISTS `Atributo` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IdClase` INT NOT NULL,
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
  `NamespaceEntidadReferencia` VARCHAR(100) NULL,
  `IdEnum` INT NULL
);
DELIMITER //

DROP PROCEDURE IF EXISTS f_Cliente_New //
CREATE PROCEDURE f_Cliente_New(
  IN pNombre VARCHAR(100),
  IN pFechaCreacion DATETIME,
  OUT pId INT)
BEGIN
  INSERT INTO `Cliente` (`Nombre`, `FechaCreacion`)
  VALUES (pNombre, pFechaCreacion);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Cliente_Update //
CREATE PROCEDURE f_Cliente_Update(
  IN pId INT,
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
  IN pId INT)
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
  IN pId INT)
BEGIN
  SELECT `Id`, `Nombre`, `FechaCreacion`
  FROM `Cliente`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Cliente_FindBy //
CREATE PROCEDURE f_Cliente_FindBy(
  IN pId INT,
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
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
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
  IN pIdCliente INT,
  IN pNombre VARCHAR(100),
  IN pFechaCreacion DATETIME,
  IN pPath VARCHAR(500),
  OUT pId INT)
BEGIN
  INSERT INTO `Proyecto` (`IdCliente`, `Nombre`, `FechaCreacion`, `Path`)
  VALUES (pIdCliente, pNombre, pFechaCreacion, pPath);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Proyecto_Update //
CREATE PROCEDURE f_Proyecto_Update(
  IN pId INT,
  IN pIdCliente INT,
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
  IN pId INT)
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
  IN pId INT)
BEGIN
  SELECT `Id`, `IdCliente`, `Nombre`, `FechaCreacion`, `Path`
  FROM `Proyecto`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Proyecto_FindBy //
CREATE PROCEDURE f_Proyecto_FindBy(
  IN pId INT,
  IN pIdCliente INT,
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
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdCliente_Start INT,
  IN pIdCliente_End INT,
  IN pIdCliente INT,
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
  IN pIdProyecto INT,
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
  OUT pId INT)
BEGIN
  INSERT INTO `Clase` (`IdProyecto`, `Nombre`, `EsEntidadBasica`, `TablaPersistencia`, `NamespaceEntidad`, `NamespaceView`, `NamespaceHandler`, `EsCacheable`, `CrearEntity`, `CrearView`, `CrearHandler`, `FechaGeneracion`, `FechaEdicion`)
  VALUES (pIdProyecto, pNombre, pEsEntidadBasica, pTablaPersistencia, pNamespaceEntidad, pNamespaceView, pNamespaceHandler, pEsCacheable, pCrearEntity, pCrearView, pCrearHandler, pFechaGeneracion, pFechaEdicion);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Clase_Update //
CREATE PROCEDURE f_Clase_Update(
  IN pId INT,
  IN pIdProyecto INT,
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
  IN pId INT)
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
  IN pId INT)
BEGIN
  SELECT `Id`, `IdProyecto`, `Nombre`, `EsEntidadBasica`, `TablaPersistencia`, `NamespaceEntidad`, `NamespaceView`, `NamespaceHandler`, `EsCacheable`, `CrearEntity`, `CrearView`, `CrearHandler`, `FechaGeneracion`, `FechaEdicion`
  FROM `Clase`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Clase_FindBy //
CREATE PROCEDURE f_Clase_FindBy(
  IN pId INT,
  IN pIdProyecto INT,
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
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdProyecto_Start INT,
  IN pIdProyecto_End INT,
  IN pIdProyecto INT,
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
  IN pNombre VARCHAR(50),
  OUT pId INT)
BEGIN
  INSERT INTO `DefinicionEnum` (`Nombre`)
  VALUES (pNombre);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_Update //
CREATE PROCEDURE f_DefinicionEnum_Update(
  IN pId INT,
  IN pNombre VARCHAR(50))
BEGIN
  UPDATE `DefinicionEnum` SET
    `Nombre` = pNombre
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_Delete //
CREATE PROCEDURE f_DefinicionEnum_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `DefinicionEnum` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_FindAll //
CREATE PROCEDURE f_DefinicionEnum_FindAll()
BEGIN
  SELECT `Id`, `Nombre`
  FROM `DefinicionEnum`;
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_FindById //
CREATE PROCEDURE f_DefinicionEnum_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `Nombre`
  FROM `DefinicionEnum`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_FindBy //
CREATE PROCEDURE f_DefinicionEnum_FindBy(
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(50))
BEGIN
  SELECT `Id`, `Nombre`
  FROM `DefinicionEnum`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END);
END //

DROP PROCEDURE IF EXISTS f_DefinicionEnum_FindByRange //
CREATE PROCEDURE f_DefinicionEnum_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(50))
BEGIN
  SELECT `Id`, `Nombre`
  FROM `DefinicionEnum`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END);
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_New //
CREATE PROCEDURE f_ValoresEnum_New(
  IN pValor SMALLINT,
  IN pNombre VARCHAR(50),
  IN pIdDefincion INT,
  OUT pId INT)
BEGIN
  INSERT INTO `ValoresEnum` (`Valor`, `Nombre`, `IdDefincion`)
  VALUES (pValor, pNombre, pIdDefincion);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_Update //
CREATE PROCEDURE f_ValoresEnum_Update(
  IN pId INT,
  IN pValor SMALLINT,
  IN pNombre VARCHAR(50),
  IN pIdDefincion INT)
BEGIN
  UPDATE `ValoresEnum` SET
    `Valor` = pValor,
    `Nombre` = pNombre,
    `IdDefincion` = pIdDefincion
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_Delete //
CREATE PROCEDURE f_ValoresEnum_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `ValoresEnum` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_FindAll //
CREATE PROCEDURE f_ValoresEnum_FindAll()
BEGIN
  SELECT `Id`, `Valor`, `Nombre`, `IdDefincion`
  FROM `ValoresEnum`;
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_FindById //
CREATE PROCEDURE f_ValoresEnum_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `Valor`, `Nombre`, `IdDefincion`
  FROM `ValoresEnum`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_FindBy //
CREATE PROCEDURE f_ValoresEnum_FindBy(
  IN pId INT,
  IN pValor SMALLINT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(50),
  IN pIdDefincion INT)
BEGIN
  SELECT `Id`, `Valor`, `Nombre`, `IdDefincion`
  FROM `ValoresEnum`
  WHERE (pId IS NULL OR `Id` = pId)
    AND (pValor IS NULL OR `Valor` = pValor)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (pIdDefincion IS NULL OR `IdDefincion` = pIdDefincion);
END //

DROP PROCEDURE IF EXISTS f_ValoresEnum_FindByRange //
CREATE PROCEDURE f_ValoresEnum_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pValor_Start SMALLINT,
  IN pValor_End SMALLINT,
  IN pValor SMALLINT,
  IN pNombre_ExactMatching INT,
  IN pNombre VARCHAR(50),
  IN pIdDefincion_Start INT,
  IN pIdDefincion_End INT,
  IN pIdDefincion INT)
BEGIN
  SELECT `Id`, `Valor`, `Nombre`, `IdDefincion`
  FROM `ValoresEnum`
  WHERE (CASE WHEN pId IS NOT NULL THEN `Id` = pId
         ELSE (pId_Start IS NULL OR `Id` >= pId_Start) AND (pId_End IS NULL OR `Id` <= pId_End) END)
    AND (CASE WHEN pValor IS NOT NULL THEN `Valor` = pValor
         ELSE (pValor_Start IS NULL OR `Valor` >= pValor_Start) AND (pValor_End IS NULL OR `Valor` <= pValor_End) END)
    AND (pNombre IS NULL OR `Nombre` LIKE CASE pNombre_ExactMatching WHEN 1 THEN pNombre ELSE CONCAT('%', pNombre, '%') END)
    AND (CASE WHEN pIdDefincion IS NOT NULL THEN `IdDefincion` = pIdDefincion
         ELSE (pIdDefincion_Start IS NULL OR `IdDefincion` >= pIdDefincion_Start) AND (pIdDefincion_End IS NULL OR `IdDefincion` <= pIdDefincion_End) END);
END //

DROP PROCEDURE IF EXISTS f_Atributo_New //
CREATE PROCEDURE f_Atributo_New(
  IN pIdClase INT,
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
  IN pNamespaceEntidadReferencia VARCHAR(100),
  IN pIdEnum INT,
  OUT pId INT)
BEGIN
  INSERT INTO `Atributo` (`IdClase`, `PosicionAtributo`, `Nombre`, `TipoBD`, `LongitudCampoBD`, `Precision`, `Escala`, `EsNullable`, `Alcance`, `EsIdentity`, `EsClaveLogica`, `EsFK`, `EsEnum`, `NombreFK`, `TipoEntidadFK`, `NamespaceFK`, `EsColeccion`, `TipoEntidadColeccion`, `NamespaceColeccion`, `PropiedadFiltroDeColeccion`, `EsEntidadReferencia`, `TipoEntidadReferencia`, `NamespaceEntidadReferencia`, `IdEnum`)
  VALUES (pIdClase, pPosicionAtributo, pNombre, pTipoBD, pLongitudCampoBD, pPrecision, pEscala, pEsNullable, pAlcance, pEsIdentity, pEsClaveLogica, pEsFK, pEsEnum, pNombreFK, pTipoEntidadFK, pNamespaceFK, pEsColeccion, pTipoEntidadColeccion, pNamespaceColeccion, pPropiedadFiltroDeColeccion, pEsEntidadReferencia, pTipoEntidadReferencia, pNamespaceEntidadReferencia, pIdEnum);
  SET pId = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS f_Atributo_Update //
CREATE PROCEDURE f_Atributo_Update(
  IN pId INT,
  IN pIdClase INT,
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
  IN pNamespaceEntidadReferencia VARCHAR(100),
  IN pIdEnum INT)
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
    `NamespaceEntidadReferencia` = pNamespaceEntidadReferencia,
    `IdEnum` = pIdEnum
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Atributo_Delete //
CREATE PROCEDURE f_Atributo_Delete(
  IN pId INT)
BEGIN
  DELETE FROM `Atributo` WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Atributo_FindAll //
CREATE PROCEDURE f_Atributo_FindAll()
BEGIN
  SELECT `Id`, `IdClase`, `PosicionAtributo`, `Nombre`, `TipoBD`, `LongitudCampoBD`, `Precision`, `Escala`, `EsNullable`, `Alcance`, `EsIdentity`, `EsClaveLogica`, `EsFK`, `EsEnum`, `NombreFK`, `TipoEntidadFK`, `NamespaceFK`, `EsColeccion`, `TipoEntidadColeccion`, `NamespaceColeccion`, `PropiedadFiltroDeColeccion`, `EsEntidadReferencia`, `TipoEntidadReferencia`, `NamespaceEntidadReferencia`, `IdEnum`
  FROM `Atributo`;
END //

DROP PROCEDURE IF EXISTS f_Atributo_FindById //
CREATE PROCEDURE f_Atributo_FindById(
  IN pId INT)
BEGIN
  SELECT `Id`, `IdClase`, `PosicionAtributo`, `Nombre`, `TipoBD`, `LongitudCampoBD`, `Precision`, `Escala`, `EsNullable`, `Alcance`, `EsIdentity`, `EsClaveLogica`, `EsFK`, `EsEnum`, `NombreFK`, `TipoEntidadFK`, `NamespaceFK`, `EsColeccion`, `TipoEntidadColeccion`, `NamespaceColeccion`, `PropiedadFiltroDeColeccion`, `EsEntidadReferencia`, `TipoEntidadReferencia`, `NamespaceEntidadReferencia`, `IdEnum`
  FROM `Atributo`
  WHERE `Id` = pId;
END //

DROP PROCEDURE IF EXISTS f_Atributo_FindBy //
CREATE PROCEDURE f_Atributo_FindBy(
  IN pId INT,
  IN pIdClase INT,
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
  IN pNamespaceEntidadReferencia_ExactMatching INT,
  IN pNamespaceEntidadReferencia VARCHAR(100),
  IN pIdEnum INT)
BEGIN
  SELECT `Id`, `IdClase`, `PosicionAtributo`, `Nombre`, `TipoBD`, `LongitudCampoBD`, `Precision`, `Escala`, `EsNullable`, `Alcance`, `EsIdentity`, `EsClaveLogica`, `EsFK`, `EsEnum`, `NombreFK`, `TipoEntidadFK`, `NamespaceFK`, `EsColeccion`, `TipoEntidadColeccion`, `NamespaceColeccion`, `PropiedadFiltroDeColeccion`, `EsEntidadReferencia`, `TipoEntidadReferencia`, `NamespaceEntidadReferencia`, `IdEnum`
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
    AND (pNamespaceEntidadReferencia IS NULL OR `NamespaceEntidadReferencia` LIKE CASE pNamespaceEntidadReferencia_ExactMatching WHEN 1 THEN pNamespaceEntidadReferencia ELSE CONCAT('%', pNamespaceEntidadReferencia, '%') END)
    AND (pIdEnum IS NULL OR `IdEnum` = pIdEnum);
END //

DROP PROCEDURE IF EXISTS f_Atributo_FindByRange //
CREATE PROCEDURE f_Atributo_FindByRange(
  IN pId_Start INT,
  IN pId_End INT,
  IN pId INT,
  IN pIdClase_Start INT,
  IN pIdClase_End INT,
  IN pIdClase INT,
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
  IN pNamespaceEntidadReferencia_ExactMatching INT,
  IN pNamespaceEntidadReferencia VARCHAR(100),
  IN pIdEnum_Start INT,
  IN pIdEnum_End INT,
  IN pIdEnum INT)
BEGIN
  SELECT `Id`, `IdClase`, `PosicionAtributo`, `Nombre`, `TipoBD`, `LongitudCampoBD`, `Precision`, `Escala`, `EsNullable`, `Alcance`, `EsIdentity`, `EsClaveLogica`, `EsFK`, `EsEnum`, `NombreFK`, `TipoEntidadFK`, `NamespaceFK`, `EsColeccion`, `TipoEntidadColeccion`, `NamespaceColeccion`, `PropiedadFiltroDeColeccion`, `EsEntidadReferencia`, `TipoEntidadReferencia`, `NamespaceEntidadReferencia`, `IdEnum`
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
    AND (pNamespaceEntidadReferencia IS NULL OR `NamespaceEntidadReferencia` LIKE CASE pNamespaceEntidadReferencia_ExactMatching WHEN 1 THEN pNamespaceEntidadReferencia ELSE CONCAT('%', pNamespaceEntidadReferencia, '%') END)
    AND (CASE WHEN pIdEnum IS NOT NULL THEN `IdEnum` = pIdEnum
         ELSE (pIdEnum_Start IS NULL OR `IdEnum` >= pIdEnum_Start) AND (pIdEnum_End IS NULL OR `IdEnum` <= pIdEnum_End) END);
END //

DELIMITER ;
