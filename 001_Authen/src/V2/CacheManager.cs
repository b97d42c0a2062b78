/*
 * Keeps in-memory copies of lookup data fetched through ServerArgs and its managers, so repeated
 * lookups of parameters, rooms, room and entity styles, entity doors and directions reach the
 * server once. Whole-list caches are fields that stay null until their GetAll method first runs.
 * Keyed caches are dictionaries filled one key at a time on a miss. The filtering lookups build on
 * the GetAll methods. GetEntities(int) filters the full entity list locally only if GetAllEntity
 * has already loaded it. Nothing is evicted: a list stored under a key, even a null one, stays for
 * the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security;
using Newtonsoft.Json;


namespace Authen.V2;

public class CacheManager
{
    private static CacheManager _cacheManager = null;
    private static object _locker = new object();
    /// <summary>
    /// Shared instance, created on first access. Only that creation is inside the lock; the cache
    /// methods below take no lock.
    /// </summary>
    public static CacheManager Instance
    {
        get
        {
            lock (_locker)
            {
                if (_cacheManager == null)
                {
                    _cacheManager = new CacheManager();
                }

                return _cacheManager;
            }
        }
    }

    private Dictionary<string, List<RESTAPI.Parameter>> _cacheParams;
    /// <summary>
    /// Shared by both GetParamDetails overloads, so plain type names and composite "type_tags" keys
    /// live in the same dictionary.
    /// </summary>
    private Dictionary<string, List<RESTAPI.ParameterDetail>> _cacheParamDetails;
    private Dictionary<int, List<RESTAPI.RoomStyle>> _cacheRoomStyle;
    private Dictionary<int, List<RESTAPI.EntityStyle>> _cacheEntityStyle;
    private Dictionary<string, List<RESTAPI.RoomV2>> _cacheRoom;

    /// <summary>
    /// Public whole-list caches where null means not loaded yet, so setting one back to null makes
    /// the next GetAll call fetch it again.
    /// </summary>
    public List<RESTAPI.ParameterDetail> _cacheParameterDetails;
    public List<RESTAPI.EntityParameter> _cacheEntityParameter;
    public List<RESTAPI.EntityParameterDetail> _cacheEntityParameterDetail;
    public List<RESTAPI.EntityDoor> _cacheEntityDoor;
    public List<RESTAPI.EntityDirection> _cacheEntityDirection;
    /// <summary>
    /// Entity lists per parent id, where -1 stands for top-level entities. Filled by
    /// GetEntities(int).
    /// </summary>
    public Dictionary<int, List<RESTAPI.Entity>> _cacheEntities;
    public List<RESTAPI.Entity> _cacheAllEntity;
    public List<RESTAPI.EntityStyle> _cacheAllEntityStyle;

    private CacheManager()
    {
        _cacheParamDetails = new Dictionary<string, List<RESTAPI.ParameterDetail>>();
        _cacheParams = new Dictionary<string, List<RESTAPI.Parameter>>();
        _cacheRoom = new Dictionary<string, List<RESTAPI.RoomV2>>();
        _cacheRoomStyle = new Dictionary<int, List<RESTAPI.RoomStyle>>();
        _cacheEntities = new Dictionary<int, List<RESTAPI.Entity>>();
        _cacheEntityStyle = new Dictionary<int, List<RESTAPI.EntityStyle>>();
    }


    /// <summary>
    /// Fetches on the first call. If the server returns null, the field stays null and the next
    /// call fetches again.
    /// </summary>
    public List<RESTAPI.EntityDirection> GetAllEntityDirection()
    {
        if (_cacheEntityDirection == null)
        {
            _cacheEntityDirection = ServerArgs.EntityManager.GetEntityDirections();
        }

        return _cacheEntityDirection;
    }
    /// <summary>
    /// Underscores become 'X' before a case-insensitive match on Code, so "a_b" matches a direction
    /// coded "AXB". First throws InvalidOperationException when nothing matches.
    /// </summary>
    public RESTAPI.EntityDirection GetEntityDirection(string originalCode)
    {
        string code = originalCode.Replace("_", "X");
        return GetAllEntityDirection().Where(ed => ed.Code.ToUpper().Equals(code.ToUpper())).First();
    }

    public List<RESTAPI.ParameterDetail> GetAllParametrDetail()
    {
        if (_cacheParameterDetails == null)
        {
            _cacheParameterDetails = ServerArgs.GetParamterDetails();
        }

        return _cacheParameterDetails;
    }

    public List<RESTAPI.EntityParameter> GetAllEntityParametr()
    {
        if (_cacheEntityParameter == null)
        {
            _cacheEntityParameter = ServerArgs.EntityManager.GetEntityParamters();
        }

        return _cacheEntityParameter;
    }

    public List<RESTAPI.EntityDoor> GetAllEntityDoor()
    {
        if (_cacheEntityDoor == null)
        {
            _cacheEntityDoor = ServerArgs.EntityManager.GetEntityDoors();
        }

        return _cacheEntityDoor;
    }

    /// <summary>
    /// Exact match on entity, standard and threshold, sorted by ascending Rank. Returns an empty
    /// list when none match.
    /// </summary>
    public List<RESTAPI.EntityDoor> GetEntityDoor(int entity, int standard, int threshold)
    {
        return GetAllEntityDoor().Where(ed => ed.Entity == entity && ed.Standard == standard && ed.Threshold == threshold).OrderBy(o => o.Rank).ToList();
    }

    /// <summary>
    /// Matches on the first two Attrs values and skips doors with fewer than two. For example, att1
    /// 3 and att2 5 match Attrs [3, 5, 9] but not [5, 3].
    /// </summary>
    public List<RESTAPI.EntityDoor> GetEntityDoorByAttribute(int entity, int att1, int att2)
    {
        return GetAllEntityDoor().Where(ed => ed.Entity == entity && ed.Attrs != null && ed.Attrs.Count > 1 && ed.Attrs[0] == att1 && ed.Attrs[1] == att2).OrderBy(o => o.Rank).ToList();
    }

    public List<RESTAPI.EntityDoor> GetEntityDoor(int entity, int standard)
    {
        return GetAllEntityDoor().Where(ed => ed.Entity == entity && ed.Standard == standard).OrderBy(o => o.Rank).ToList();
    }

    /// <summary>
    /// Case-insensitive code match. Throws when no door has that code, unlike GetEntities(string),
    /// which returns null.
    /// </summary>
    public RESTAPI.EntityDoor GetEntityDoor(string code)
    {
        return GetAllEntityDoor().Where(ed => ed.Code.ToUpper().Equals(code.ToUpper())).First();
    }

    public List<RESTAPI.EntityParameterDetail> GetAllEntityParametrDetail()
    {
        if (_cacheEntityParameterDetail == null)
        {
            _cacheEntityParameterDetail = ServerArgs.EntityManager.GetEntityParamterDetails();
        }

        return _cacheEntityParameterDetail;
    }

    /// <summary>
    /// Works in two steps. First it takes the first entity parameter whose Type matches
    /// case-insensitively, throwing if there is none. Then it returns every detail whose Parent is
    /// that parameter's Id, ordered by Rank.
    /// </summary>
    public List<RESTAPI.EntityParameterDetail> GetEntityParamterDetailsByParameterType(string parameterType)
    {
        var ep = GetAllEntityParametr().Where(p => p.Type.ToUpper().Equals(parameterType.ToUpper())).First();
        return GetAllEntityParametrDetail().Where(pd => pd.Parent == ep.Id).OrderBy(ob => ob.Rank).ToList();
    }

    /// <summary>
    /// Cached per type name. The first result, even null, is returned on every later call with that
    /// name.
    /// </summary>
    public List<RESTAPI.ParameterDetail> GetParamDetails(string typeName)
    {
        List<RESTAPI.ParameterDetail> result = null;
        if (_cacheParamDetails.ContainsKey(typeName))
        {
            result = _cacheParamDetails[typeName];
        }
        else
        {
            result = ServerArgs.GetParamterDetailsByType(typeName);
            _cacheParamDetails.Add(typeName, result);
        }

        return result;
    }

    public List<RESTAPI.RoomStyle> GetRoomStyleByRoomId(int roomId)
    {
        List<RESTAPI.RoomStyle> result = null;
        if (_cacheRoomStyle.ContainsKey(roomId))
        {
            result = _cacheRoomStyle[roomId];
        }
        else
        {
            result = ServerArgs.RoomStyleManager.GetRoomStyleByRoomId(roomId);
            _cacheRoomStyle.Add(roomId, result);
        }

        return result;
    }

    /// <summary>
    /// Keyed by entity id and independent of the full list in _cacheAllEntityStyle.
    /// </summary>
    public List<RESTAPI.EntityStyle> GetEntityStyleByEntityId(int entityId)
    {
        List<RESTAPI.EntityStyle> result = null;
        if (_cacheEntityStyle.ContainsKey(entityId))
        {
            result = _cacheEntityStyle[entityId];
        }
        else
        {
            result = ServerArgs.EntityManager.GetEntityStyleByEntityId(entityId);
            _cacheEntityStyle.Add(entityId, result);
        }

        return result;
    }
    /// <summary>
    /// The key joins the tags in the order given, so ("Wall", "a", "b") is cached as "Wall_a,b",
    /// apart from ("Wall", "b", "a"). With no tags it returns null without calling the server.
    /// </summary>
    public List<RESTAPI.ParameterDetail> GetParamDetails(string typeName, params string[] tags)
    {
        List<RESTAPI.ParameterDetail> result = null;
        if (tags.Length > 0)
        {
            var tag = string.Join(",", tags);
            var key = $"{typeName}_{tag}";
            if (_cacheParamDetails.ContainsKey(key))
            {
                result = _cacheParamDetails[key];
            }
            else
            {
                result = ServerArgs.GetParamterDetailsByTags(typeName, tags);
                _cacheParamDetails.Add(key, result);
            }
        }

        return result;
    }

    public List<RESTAPI.Parameter> GetParameters(string typeName)
    {
        List<RESTAPI.Parameter> result = null;
        if (_cacheParams.ContainsKey(typeName))
        {
            result = _cacheParams[typeName];
        }
        else
        {
            result = ServerArgs.GetParamtersByType(typeName);
            _cacheParams.Add(typeName, result);
        }

        return result;
    }

    /// <summary>
    /// The dictionary only ever holds this one key, so the first fetched list is reused on every
    /// call.
    /// </summary>
    public List<RESTAPI.RoomV2> GetAllRoomsV2()
    {
        List<RESTAPI.RoomV2> result = null;
        var key = $"roomv2";
        if (_cacheRoom.ContainsKey(key))
        {
            result = _cacheRoom[key];
        }
        else
        {
          result = ServerArgs.RoomManager.GetAllRooms();
          _cacheRoom.Add(key, result);
        }

        return result;
    }

    /// <summary>
    /// The order of calls matters. A parent already cached is returned as is. Otherwise, before
    /// GetAllEntity has loaded the full list, the server is asked for that parent's children; after
    /// it has, the full list is filtered locally. Either way the result is stored per parent and
    /// never recomputed.
    /// </summary>
    public List<RESTAPI.Entity> GetEntities(int parent = -1)
    {
        List<RESTAPI.Entity> result = null;

        if (_cacheEntities.ContainsKey(parent))
        {
            result = _cacheEntities[parent];
            return result;
        }

        if (_cacheAllEntity == null)
        {
             result = ServerArgs.EntityManager.GetALLEntityByParent(parent);
             _cacheEntities.Add(parent, result);
             return result;
        }

        // -1 selects entities with no Parent, that is, the top level.
        if (parent == -1)
        {
            result = _cacheAllEntity.Where(e => e.Parent == null).ToList();
        }
        else
        {
            result = _cacheAllEntity.Where(e => e.Parent == parent).ToList();
        }

        _cacheEntities.Add(parent, result);
        return result;
    }
    /// <summary>
    /// Case-insensitive code match over the full entity list, loading it if needed. Returns null
    /// when no entity has that code, and the first one when several do.
    /// </summary>
    public RESTAPI.Entity GetEntities(string entityCode)
    {
        RESTAPI.Entity result = null;
        var entities = GetAllEntity().Where(e => e.Code.ToUpper().Equals(entityCode.ToUpper()));
        if(entities != null && entities.Count() > 0)
        {
            result = entities.First();
        }
        
        return result;
    }

    public List<RESTAPI.Entity> GetAllEntity()
    {
        if (_cacheAllEntity == null)
        {
            _cacheAllEntity = ServerArgs.EntityManager.GetALLEntities();
        }

        return _cacheAllEntity;
    }
    
    /// <summary>
    /// One server call loads every style, separately from the per-entity style cache.
    /// </summary>
    public List<RESTAPI.EntityStyle> GetAllEntityStyle()
    {
        if (_cacheAllEntityStyle == null)
        {
            _cacheAllEntityStyle = ServerArgs.EntityManager.GetALLEntityStyles();
        }

        return _cacheAllEntityStyle;
    }
}
