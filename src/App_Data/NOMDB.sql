CREATE TABLE Empleados (Nombres NVARCHAR(100), Apellidos NVARCHAR(100), Email NVARCHAR(100), FechaNacimiento DATE, FechaIngreso DATE);
CREATE VIEW vIEWEmpleadosQV AS SELECT Nombres, Apellidos, Email, FechaNacimiento, FechaIngreso FROM Empleados;
