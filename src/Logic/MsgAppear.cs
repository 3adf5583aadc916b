/*
 * Applies a msg_appear payload, which describes an object entering the current room. Payloads for
 * other rooms are ignored. The equipment templates, nested properties and property pattern are
 * stripped from the appearance mapping. Depending on the type code, the handler then updates a
 * known user, creates a user, or creates a property. The object is placed through its move
 * component, and each nested property is merged into a known object or created and loaded into the
 * appearing one.
 */
using System;
using System.Collections.Generic;
using Logic.LPC;
using UnityEngine;
using Logic;


namespace Logic
{
    public class MsgAppear : MsgHandler
    {
        public string GetName()
        {
            return "msg_appear";
        }

        public void Go(LPCValue para)
        {
            string rid;
            Property propertyObj;

            LPCMapping paraMap = para.AsMapping;

            string roomInstance = paraMap["room"].AsString;
            // The room is compared with current_room/room in AroundM's dbase, and nothing is
            // created for a mismatch.
            if (roomInstance != AroundM.dbase.Query("current_room/room", string.Empty))
            {
                return; // 不是当前房间的对象
            }

            // The template list is read before being removed, so it never reaches the dbase that
            // absorbs or builds from the appearance mapping.
            LPCValue equipObjListVal = paraMap["appearance"].AsMapping["equip_object_templates"];
            paraMap["appearance"].AsMapping.Remove("equip_object_templates");

            LPCValue properties = paraMap["appearance"].AsMapping["properties"];
            // A missing properties entry becomes an empty array, so the later loop runs zero
            // times.
            if (properties == null)
            {
                properties = LPCValueFactory.CreateArray();
            }
            // After these removals the appearance mapping holds only the object's own fields.
            paraMap["appearance"].AsMapping.Remove("properties");
            paraMap["appearance"].AsMapping.Remove("property_pattern");

            switch (paraMap["type"].AsInt)
            {
                // Type 2 derives the rid with GetRidByDomainAddress. The local player's own rid is
                // skipped. An object already found by rid absorbs the new fields, and otherwise a
                // user is created.
                case 2:
                    rid = DomainAddress.GetRidByDomainAddress(paraMap["appearance"].AsMapping["domain_address"].AsString);
                    if (rid == ME.GetRid())
                    {
                        return;
                    }
                    propertyObj = Rid.FindObjectByRid(rid);
                    if (propertyObj != null)
                    {
                        propertyObj.dbase.Aborb(paraMap["appearance"].AsMapping);
                    }
                    else
                    {
                        propertyObj = UserM.CreateUser(rid, paraMap["appearance"].AsMapping);
                    }
                    break;
                // Types 4, 8 and 16 share one path. An explicit rid key wins, else GetRidByDomain
                // is used. A property is always created, without first looking up an existing one.
                case 4:
                case 8:
                case 16:
                    if (paraMap.ContainsKey("rid"))
                    {
                        rid = paraMap["rid"].AsString;
                    }
                    else
                    {
                        rid = DomainAddress.GetRidByDomain(paraMap["appearance"].AsMapping["domain_address"].AsString);
                    }
                    propertyObj = PropertyM.CreateProperty(rid, paraMap["appearance"].AsMapping);
                    break;
                // Any other type code is logged and the method returns before anything is placed.
                default:
                    App.log.Error("MsgAppear.cs", "Type({0} of object is not support yet!", paraMap["type"].AsInt);
                    return;
            }

            // With a room key the object appears in that room; pos and direction are read in both
            // branches.
            if (paraMap.ContainsKey("room"))
            {
                propertyObj.move.Appear(paraMap["pos"].AsString, paraMap["direction"].AsInt, paraMap["room"].AsString);
            }
            else
            {
                propertyObj.move.Appear(paraMap["pos"].AsString, paraMap["direction"].AsInt);
            }

            // Each nested property takes its rid from its own rid key or domain address. Its
            // improvement mapping is detached first, so it is not absorbed along with the other
            // fields.
            foreach (LPCValue propMap in properties.AsArray.Values)
            {
                LPCMapping mapVal = propMap.AsMapping;

                if (mapVal.ContainsKey("rid"))
                {
                    rid = mapVal["rid"].AsString;
                }
                else
                {
                    rid = DomainAddress.GetRidByDomain(mapVal["domain_address"].AsString);
                }

                LPCValue improvementVal = mapVal["improvement"];
                mapVal.Remove("improvement");

                Property prop = Rid.FindObjectByRid(rid);
                // A known property merges the fields and then sets each payload improvement id
                // under its own improvement/<id> path.
                if (prop != null)
                {
                    prop.dbase.Aborb(mapVal);
                    if (improvementVal != null && improvementVal.IsMapping)
                    {
                        foreach (LPCValue id in improvementVal.AsMapping.Keys)
                        {
                            prop.dbase.Set("improvement/" + id.AsString, improvementVal.AsMapping[id.AsString]);
                        }
                    }
                }
                else
                {
                    // A new property receives the whole improvement mapping at once and is loaded
                    // at its pos. The cast requires the appearing object to be a Container.
                    prop = PropertyM.CreateProperty(rid, mapVal);
                    if (improvementVal != null && improvementVal.IsMapping)
                    {
                        prop.dbase.Set("improvement", improvementVal);
                    }
                    (propertyObj as Container).LoadProperty(prop, mapVal["pos"].AsString);
                }
                
            }

            if (equipObjListVal == null || !equipObjListVal.IsArray){
                return;
            }
        }
    }
}
