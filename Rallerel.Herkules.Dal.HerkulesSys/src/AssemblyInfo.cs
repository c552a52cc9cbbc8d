using Rallerel.Herkules.SharedInterfaces.Attributes;

// Kennzeichnet die Assembly als DataAccessLayer, damit der DataBaseManager des Kernels sie aus dem Dal-Ordner lädt.
[assembly: DataAccessLayer("Rallerel.Herkules.Dal.HerkulesSys.DalHerkulesSys")]
