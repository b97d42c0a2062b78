/*
 * Contract for reporting an error message together with the ZwCAD object ids it concerns.
 */
using System.Collections.Generic;
using ZwSoft.ZwCAD.DatabaseServices;

namespace PririTro
{
    interface ICvError
    {
        List<ObjectId> GetErrorIds();
        string GetError();
    }
}
