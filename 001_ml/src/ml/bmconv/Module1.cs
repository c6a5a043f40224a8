/*
 * Chooses directive enum values for emitter records, walks an effect-editor node tree to write it
 * to a binary stream, works out an effect's total lifetime, and holds small helpers that handle
 * containers through their raw 32-bit field layout. The ddb to ddg methods overwrite each
 * directive field of one record type with the result of a selector for that field, such as dec and
 * ded for quads. ddh handles a node and then its children in ChildList order, passing each node to
 * the writer that matches its NodeType. ddk and ddj share one lifetime rule: children run side by
 * side, so the longest visible child counts, and one failing child turns the result into -1.
 */
using System;
using Fenvarex.BM;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Enums;
using ml.bm.module;

namespace ml.bmconv
{
    partial class Module1
    {
        /// <summary>
        /// Picks the quad's parent_coord directive from three fields. basic_Meta_IsLocal selects
        /// World (0), Local (1) or Billboard (any other value). overrideinherit_ConnectInitPos
        /// selects inherit (0), connect (1) or connect-only (any other value). A
        /// basic_Basic_DelayType of 1 selects the AUTOFIRE variant. For example, IsLocal 1,
        /// ConnectInitPos 2 and DelayType 1 fall past the inner switch and return
        /// EMITTER_QUAD_LOCAL_CONNECTONLY_AUTOFIRE. The context pointer is not read.
        /// </summary>
        internal static unsafe ml.bm.module.parent_coord.Traits.DetailType dec(AssignContext* context, ml.bm.bmb.EffectEmitter_Quad* param)
        {
            // Only the exact value 1 counts as auto-fire; a delay type of 0, 2 or any other value
            // takes the plain enum member.
            bool isAutoFireEffect = (1 == param->basic_Basic_DelayType);
            switch(param->basic_Meta_IsLocal)
            {
            case (0)://World
                switch(param->overrideinherit_ConnectInitPos)
                {
                    case (0)://inherit
                        return isAutoFireEffect ? ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_WORLD_AUTOFIRE : ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_WORLD;

                    case (1)://connect
                        return isAutoFireEffect ? ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_CONNECT_AUTOFIRE : ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_CONNECT;
                }
                // Reached for any ConnectInitPos other than 0 or 1. In this World branch, the
                // connect and connect-only names leave out the WORLD word (EMITTER_QUAD_CONNECT,
                // EMITTER_QUAD_CONNECTONLY).
                return isAutoFireEffect ? ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_CONNECTONLY_AUTOFIRE : ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_CONNECTONLY;

            case (1)://Local
                switch(param->overrideinherit_ConnectInitPos)
                {
                    case (0)://inherit
                        return isAutoFireEffect ? ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_LOCAL_AUTOFIRE : ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_LOCAL;

                    case (1)://connect
                        return isAutoFireEffect ? ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_LOCAL_CONNECT_AUTOFIRE : ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_LOCAL_CONNECT;
                }

                return isAutoFireEffect ? ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_LOCAL_CONNECTONLY_AUTOFIRE : ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_LOCAL_CONNECTONLY;

            // Any IsLocal value besides 0 and 1 lands here, so an out-of-range value is treated as
            // billboard instead of being rejected.
            default :// Billboard
                switch(param->overrideinherit_ConnectInitPos)
                {
                    case (0):
                        return isAutoFireEffect ? ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_BILLBOARD_AUTOFIRE : ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_BILLBOARD;

                    case (1)://connect
                        return isAutoFireEffect ? ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_BILLBOARD_CONNECT_AUTOFIRE : ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_BILLBOARD_CONNECT;
                }
                return isAutoFireEffect ? ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_BILLBOARD_CONNECTONLY_AUTOFIRE : ml.bm.module.parent_coord.Traits.DetailType.EMITTER_QUAD_BILLBOARD_CONNECTONLY;
            }
        }

        /// <summary>
        /// Maps basic_Shape_Type to the generate_shape directive: 0 is zero, 1 is locus, 2 is dome
        /// or sphere, 3 is arc pie or circle and 4 is cylinder. Any other value falls back to
        /// SIMPLE_ZERO. The first pointer is not read.
        /// </summary>
        internal static unsafe ml.bm.module.generate_shape.Traits.DetailType ded(AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Quad* param)
        {
            switch(param->basic_Shape_Type)
            {
            case (0):
                return ml.bm.module.generate_shape.Traits.DetailType.SIMPLE_ZERO;

            case (1):
                return ml.bm.module.generate_shape.Traits.DetailType.COMPLEX_LOCUS;

            case (2):
                {
                    // The shape counts as a sphere only when the dome spans the full angles: yaw
                    // 0, yaw width 360, roll 0 and roll width 180. Each is compared after widening
                    // to double, with a tolerance of about 1e-6. A yaw width of 359.5 leaves a
                    // difference of 0.5 and gives SIMPLE_POINT_DOME.
                    if((Math.Abs((double)(param->basic_Shape_Dome_Yaw)) < 0.000001f) && (Math.Abs((double)(360.0f - param->basic_Shape_Dome_YawWidth)) < 0.000001f) && (Math.Abs((double)(0.0f - param->basic_Shape_Dome_Roll)) < 0.000001f) && (Math.Abs((double)(180.0f - param->basic_Shape_Dome_RollWidth)) < 0.000001f))
                    {
                        return ml.bm.module.generate_shape.Traits.DetailType.SIMPLE_POINT_SPHERE;

                    }
                    else
                        return ml.bm.module.generate_shape.Traits.DetailType.SIMPLE_POINT_DOME;

                }
            case (3):
                {
                    // Roll is not checked for an arc. A yaw of 0 with a width of 360 gives a full
                    // circle; any other span gives a pie, so yaw 0 with width 90 returns
                    // COMPLEX_ARC_PIE.
                    if((Math.Abs((double)(param->basic_Shape_Dome_Yaw)) < 0.000001f) && (Math.Abs((double)(360.0f - param->basic_Shape_Dome_YawWidth)) < 0.000001f))
                    {
                        return ml.bm.module.generate_shape.Traits.DetailType.COMPLEX_ARC_CIRCLE;

                    }
                    else
                        return ml.bm.module.generate_shape.Traits.DetailType.COMPLEX_ARC_PIE;

                }
            case (4):
                {
                    // Cylinder type 1 gives dome and 2 gives tube; 0 or any other value falls
                    // through to SIMPLE_CYLINDER_FULL.
                    switch(param->basic_Shape_Cylinder_Type)
                    {
                    case (1):
                        return ml.bm.module.generate_shape.Traits.DetailType.SIMPLE_CYLINDER_DOME;

                    case (2):
                        return ml.bm.module.generate_shape.Traits.DetailType.COMPLEX_CYLINDER_TUBE;

                    }
                    return ml.bm.module.generate_shape.Traits.DetailType.SIMPLE_CYLINDER_FULL;
                }
            }
            // Shape types outside 0 to 4 reach this line.
            return ml.bm.module.generate_shape.Traits.DetailType.SIMPLE_ZERO;
        }

        /// <summary>
        /// Overwrites all 21 directive fields of a quad record. Each field gets the result of its
        /// own selector, called with the same context and record; dec and ded above are the first
        /// two. The method only writes and returns nothing.
        /// </summary>
        internal static unsafe void ddb(AssignContext* assignContext, ml.bm.bmb.EffectEmitter_Quad* param)
        {
            param->directive_parent_coord = dec(assignContext, param);
            param->directive_generate_shape = ded(assignContext, param);
            param->directive_generate_life = dee(assignContext, param);
            param->directive_generate_lifeframe = def(assignContext, param);
            param->directive_generate_initframe = deg(assignContext, param);
            param->directive_generate_appeartime = deh(assignContext, param);
            param->directive_experimental_range_emit = dei(assignContext, param);
            param->directive_generate_useless = dej(assignContext, param);
            param->directive_experimental_range_emit_rectangle_fill = dek(assignContext, param);
            param->directive_generate_transform_pos = del(assignContext, param);
            param->directive_experimental_range_emit_dome_fill_incircle = dem(assignContext, param);
            param->directive_generate_transform_pos_fix = den(assignContext, param);
            param->directive_experimental_range_emit_dome_fill_total = deo(assignContext, param);
            param->directive_generate_transform_rot = dep(assignContext, param);
            param->directive_experimental_range_emit_dome_shell_total = deq(assignContext, param);
            param->directive_generate_transform_scale = der(assignContext, param);
            param->directive_experimental_range_emit_rectangle_fill_incircle = des(assignContext, param);
            param->directive_generate_transform_vel = det(assignContext, param);
            param->directive_experimental_range_emit_rectangle_shell_incircle = deu(assignContext, param);
            param->directive_generate_sector = dev(assignContext, param);
            param->directive_generate_damage = dew(assignContext, param);
        }


        /// <summary>
        /// Sets the same 21 directives as ddb, here for a particle record, using the selectors dex
        /// to dfr.
        /// </summary>
        internal static unsafe void ddc(AssignContext* assignContext, ml.bm.bmb.EffectEmitter_Particle* param)
        {
            param->directive_parent_coord = dex(assignContext, param);
            param->directive_generate_shape = dey(assignContext, param);
            param->directive_generate_life = dez(assignContext, param);
            param->directive_generate_lifeframe = dfa(assignContext, param);
            param->directive_generate_initframe = dfb(assignContext, param);
            param->directive_generate_appeartime = dfc(assignContext, param);
            param->directive_experimental_range_emit = dfd(assignContext, param);
            param->directive_generate_useless = dfe(assignContext, param);
            param->directive_experimental_range_emit_rectangle_fill = dff(assignContext, param);
            param->directive_generate_transform_pos = dfg(assignContext, param);
            param->directive_experimental_range_emit_dome_fill_incircle = dfh(assignContext, param);
            param->directive_generate_transform_pos_fix = dfi(assignContext, param);
            param->directive_experimental_range_emit_dome_fill_total = dfj(assignContext, param);
            param->directive_generate_transform_rot = dfk(assignContext, param);
            param->directive_experimental_range_emit_dome_shell_total = dfl(assignContext, param);
            param->directive_generate_transform_scale = dfm(assignContext, param);
            param->directive_experimental_range_emit_rectangle_fill_incircle = dfn(assignContext, param);
            param->directive_generate_transform_vel = dfo(assignContext, param);
            param->directive_experimental_range_emit_rectangle_shell_incircle = dfp(assignContext, param);
            param->directive_generate_sector = dfq(assignContext, param);
            param->directive_generate_damage = dfr(assignContext, param);
        }


        /// <summary>
        /// A simple-particle record carries only the first six directives, parent_coord through
        /// appeartime, so only those six are set.
        /// </summary>
        internal static unsafe void ddd(AssignContext* assignContext, ml.bm.bmb.EffectEmitter_SimpleParticle* param)
        {
            param->directive_parent_coord = dfs(assignContext, param);
            param->directive_generate_shape = dft(assignContext, param);
            param->directive_generate_life = dfu(assignContext, param);
            param->directive_generate_lifeframe = dfv(assignContext, param);
            param->directive_generate_initframe = dfw(assignContext, param);
            param->directive_generate_appeartime = dfx(assignContext, param);
        }


        /// <summary>
        /// Sets the same 21 directive fields as the quad, here for a stripe record, using the
        /// selectors dfy to dgs.
        /// </summary>
        internal static unsafe void dde(AssignContext* assignContext, ml.bm.bmb.EffectEmitter_Stripe* param)
        {
            param->directive_parent_coord = dfy(assignContext, param);
            param->directive_generate_shape = dfz(assignContext, param);
            param->directive_generate_life = dga(assignContext, param);
            param->directive_generate_lifeframe = dgb(assignContext, param);
            param->directive_generate_initframe = dgc(assignContext, param);
            param->directive_generate_appeartime = dgd(assignContext, param);
            param->directive_experimental_range_emit = dge(assignContext, param);
            param->directive_generate_useless = dgf(assignContext, param);
            param->directive_experimental_range_emit_rectangle_fill = dgg(assignContext, param);
            param->directive_generate_transform_pos = dgh(assignContext, param);
            param->directive_experimental_range_emit_dome_fill_incircle = dgi(assignContext, param);
            param->directive_generate_transform_pos_fix = dgj(assignContext, param);
            param->directive_experimental_range_emit_dome_fill_total = dgk(assignContext, param);
            param->directive_generate_transform_rot = dgl(assignContext, param);
            param->directive_experimental_range_emit_dome_shell_total = dgm(assignContext, param);
            param->directive_generate_transform_scale = dgn(assignContext, param);
            param->directive_experimental_range_emit_rectangle_fill_incircle = dgo(assignContext, param);
            param->directive_generate_transform_vel = dgp(assignContext, param);
            param->directive_experimental_range_emit_rectangle_shell_incircle = dgq(assignContext, param);
            param->directive_generate_sector = dgr(assignContext, param);
            param->directive_generate_damage = dgs(assignContext, param);
        }


        /// <summary>
        /// Sets the same 21 fields for a model record, using the selectors dgt to dhn.
        /// </summary>
        internal static unsafe void ddf(AssignContext* assignContext, ml.bm.bmb.EffectEmitter_Model* param)
        {
            param->directive_parent_coord = dgt(assignContext, param);
            param->directive_generate_shape = dgu(assignContext, param);
            param->directive_generate_life = dgv(assignContext, param);
            param->directive_generate_lifeframe = dgw(assignContext, param);
            param->directive_generate_initframe = dgx(assignContext, param);
            param->directive_generate_appeartime = dgy(assignContext, param);
            param->directive_experimental_range_emit = dgz(assignContext, param);
            param->directive_generate_useless = dha(assignContext, param);
            param->directive_experimental_range_emit_rectangle_fill = dhb(assignContext, param);
            param->directive_generate_transform_pos = dhc(assignContext, param);
            param->directive_experimental_range_emit_dome_fill_incircle = dhd(assignContext, param);
            param->directive_generate_transform_pos_fix = dhe(assignContext, param);
            param->directive_experimental_range_emit_dome_fill_total = dhf(assignContext, param);
            param->directive_generate_transform_rot = dhg(assignContext, param);
            param->directive_experimental_range_emit_dome_shell_total = dhh(assignContext, param);
            param->directive_generate_transform_scale = dhi(assignContext, param);
            param->directive_experimental_range_emit_rectangle_fill_incircle = dhj(assignContext, param);
            param->directive_generate_transform_vel = dhk(assignContext, param);
            param->directive_experimental_range_emit_rectangle_shell_incircle = dhl(assignContext, param);
            param->directive_generate_sector = dhm(assignContext, param);
            param->directive_generate_damage = dhn(assignContext, param);
        }


        /// <summary>
        /// A null-effect record has no shape directive. It gets parent_coord, the four life and
        /// timing directives, transform_pos and transform_vel, seven fields in all.
        /// </summary>
        internal static unsafe void ddg(AssignContext* assignContext, ml.bm.bmb.EffectNull* param)
        {
            param->directive_parent_coord = dho(assignContext, param);
            param->directive_generate_life = dhp(assignContext, param);
            param->directive_generate_lifeframe = dhq(assignContext, param);
            param->directive_generate_initframe = dhr(assignContext, param);
            param->directive_generate_appeartime = dhs(assignContext, param);
            param->directive_generate_transform_pos = dht(assignContext, param);
            param->directive_generate_transform_vel = dhu(assignContext, param);
        }


        /// <summary>
        /// Writes one node through the writer for its NodeType. When the node is a GroupNodeBase,
        /// it then recurses into each child in ChildList order, so output is depth-first with each
        /// parent written before its children. Unlike the lifetime methods below, it does not skip
        /// hidden nodes (Basic_Meta_Display false). The root project is passed down unchanged to
        /// every call.
        /// </summary>
        internal static unsafe void ddh(binary_stream* stream, Fenvarex.BM.IDEParam.NodeBase node, Fenvarex.BM.IDEParam.EffectProject root)
        {
            switch(node.UberParam.Basic_Meta_NodeType)
            {
                case (Fenvarex.BM.Enums.NodeType.NodeTypeProject):
                    dhv(stream, node, root);
                    break;

                // Capture windows, emitter nodes and plane lights write nothing for themselves.
                // Their children are still visited below if the node is a group.
                case (Fenvarex.BM.Enums.NodeType.NodeTypeCaputureWindow):
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeEmitterGroup):
                    dhw(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeEmitterQuad):
                    dhx(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeEmitterParticle):
                    dhy(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeEmitterSimpleParticle):
                    dhz(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeEmitterStripe):
                    dia(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeEmitterModel):
                    dib(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeEmitterNode):
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeEmitterNull):
                    dic(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeLightRoot):
                    did(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeLightLight):
                    die(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeLightPointLight):
                    dif(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeLightDirectionalLight):
                    dig(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeLightSpotLight):
                    dih(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeLightAxalLight):
                    dii(stream, node, root);
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeLightPlaneLight):
                    break;

                case (Fenvarex.BM.Enums.NodeType.NodeTypeFocusCamera):
                    dij(stream, node, root);
                    break;

            }
            // Runs after the switch for every node type, including the types that wrote nothing.
            if(node is GroupNodeBase)
            {
                foreach(NodeBase child in (node as GroupNodeBase).ChildList)
                {
                    ddh(stream, child, root);
                }
            }
        }

        /// <summary>
        /// Returns a node's lifetime contribution in the units ddi reports, or -1 on error. Group
        /// and emitter nodes (quad, particle, simple particle, stripe, model) return ddi directly,
        /// and a FocusCamera is an error. Null emitters, lights, capture windows and emitter nodes
        /// contribute 0.
        /// </summary>
        internal static int ddj(NodeBase node)
        {
            switch(node.UberParam.Basic_Meta_NodeType)
            {
                case (NodeType.NodeTypeProject):
                    // A Universe project returns only its own ddi value and does not look at its
                    // children. A Time project adds the longest visible child to its own ddi
                    // value. Any other expiration type is an error.
                    if(node.UberParam.Basic_Basic_ExpirationType == ExpirationType.ExpirationType_Universe)
                    {
                        //proj만 있으므로 하나도 안추가
                        return ddi(node);
                    }
                    else if(node.UberParam.Basic_Basic_ExpirationType == ExpirationType.ExpirationType_Time)
                    {
                        int tempTotalSize = ddi(node);

                        // A negative ddi result is passed on as -1 before any child is read.
                        if(tempTotalSize < 0)
                        {
                            return -1;//size 계산 오류
                        }
                        int tempChildTotalSize = 0;
                        // Children are treated as running side by side, so the maximum is kept,
                        // not the sum. With a ddi value of 10 and visible children of 30 and 45,
                        // the result is 10 + 45 = 55. With no visible children it is just 10.
                        foreach(NodeBase child in (node as GroupNodeBase).ChildList)
                        {
                            if(child.UberParam.Basic_Meta_Display == false)//노드가 숨김노드일경우 계산에서 뺀다
                                continue;

                            int tempAddChildTotalSize = 0;
                            tempAddChildTotalSize = ddj(child);
                            // One failing child, such as a visible FocusCamera, makes the whole
                            // project -1 even when the other children are valid.
                            if(tempAddChildTotalSize < 0)
                            {
                                return -1;//size 계산 오류
                            }

                            tempChildTotalSize = tempAddChildTotalSize > tempChildTotalSize ? tempAddChildTotalSize : tempChildTotalSize;
                        }

                        return tempChildTotalSize + tempTotalSize;

                    }
                    else
                    {
                        return -1;
                    }

                case (NodeType.NodeTypeCaputureWindow):
                    break;

                case (NodeType.NodeTypeEmitterGroup):
                    return ddi(node);

                case (NodeType.NodeTypeEmitterQuad):
                    return ddi(node);

                case (NodeType.NodeTypeEmitterParticle):
                    return ddi(node);

                case (NodeType.NodeTypeEmitterSimpleParticle):
                    return ddi(node);

                case (NodeType.NodeTypeEmitterStripe):
                    return ddi(node);

                case (NodeType.NodeTypeEmitterModel):
                    return ddi(node);

                case (NodeType.NodeTypeEmitterNode):
                    break;

                case (NodeType.NodeTypeEmitterNull):
                    break;

                case (NodeType.NodeTypeLightRoot):
                    break;

                case (NodeType.NodeTypeLightLight):
                    break;

                case (NodeType.NodeTypeLightPointLight):
                    break;

                case (NodeType.NodeTypeLightDirectionalLight):
                    break;

                case (NodeType.NodeTypeLightSpotLight):
                    break;

                case (NodeType.NodeTypeLightAxalLight):
                    break;

                case (NodeType.NodeTypeLightPlaneLight):
                    break;

                case (NodeType.NodeTypeFocusCamera):
                    return -1;
            }
            // Reached by the node types that break out of the switch and by any NodeType not
            // listed.
            return 0;
        }

        /// <summary>
        /// Computes the total lifetime of a project root. It accepts only an object whose exact
        /// runtime type is EffectProject; a subclass also gets -1, because GetType is compared for
        /// equality. A positive Basic_Basic_RootLife wins outright. Otherwise the longest visible
        /// child, as measured by ddj, is used.
        /// </summary>
        internal static int ddk(Fenvarex.BM.IDEParam.NodeBase root)
        {
            if(root.GetType() != typeof(Fenvarex.BM.IDEParam.EffectProject))
            {
                return -1;
            }
            // A RootLife of 0 or below means the lifetime is derived from the children.
            if(root.UberParam.Basic_Basic_RootLife > 0)
            {
                return root.UberParam.Basic_Basic_RootLife;
            }
            else
            {
                // tempTotalSize stays 0 here, so unlike a Time project in ddj, the root's own ddi
                // value is not added. Children of 20 and 60 give 60, and no visible children give
                // 0.
                int tempTotalSize = 0;
                int tempChildTotalSize = 0;
                foreach(NodeBase child in (root as GroupNodeBase).ChildList)
                {
                    if(child.UberParam.Basic_Meta_Display == false)//노드가 숨김노드일경우 계산에서 뺀다
                        continue;

                    int tempAddChildTotalSize = 0;
                    tempAddChildTotalSize = ddj(child);
                    if(tempAddChildTotalSize < 0)
                    {
                        return -1;//size 계산 오류
                    }

                    tempChildTotalSize = tempAddChildTotalSize > tempChildTotalSize ? tempAddChildTotalSize : tempChildTotalSize;
                }
                return tempChildTotalSize + tempTotalSize;
            }
        }

        /// <summary>
        /// Reads the container as 32-bit ints. When the third int is non-zero, the address held in
        /// the first int is passed to delete.
        /// </summary>
        internal static unsafe void ddq(boost.container.jx* container)
        {
            int* fields = (int*)container;
            if(fields[2] != 0)
            {
                delete((void*)fields[0]);
            }
        }

        /// <summary>
        /// Copies the container's first 32-bit field into the iterator and returns the same
        /// iterator pointer, so the iterator starts at whatever address that field holds.
        /// </summary>
        internal static unsafe std.ka* dds(std.jz* container, std.ka* iterator)
        {
            *(int*)iterator = *(int*)container;
            return iterator;
        }

        /// <summary>
        /// Performs the same copy as dds, for the const iterator type.
        /// </summary>
        internal static unsafe std.kc* ddt(std.kb* container, std.kc* constIterator)
        {
            *(int*)constIterator = *(int*)container;
            return constIterator;
        }

        /// <summary>
        /// Forwards the vector to djb and does nothing else.
        /// </summary>
        internal static unsafe void ddu(std.js* vector)
        {
            djb(vector);
        }

        /// <summary>
        /// Appends the 8-byte value at _Val to a vector laid out as three 32-bit ints: start
        /// address, end address and capacity end. After the write, the end is advanced by 8.
        /// </summary>
        internal static unsafe void ddv(std.js* vector, ulong* _Val)
        {
            int* fields = (int*)vector;
            uint last = (uint)fields[1];
            // Checks whether _Val points into the vector's own elements. The range is start
            // inclusive and end exclusive, and the addresses are compared as unsigned values.
            if(((uint)_Val < last) && ((uint)fields[0] <= (uint)_Val))
            {
                // Keeps the element index instead of the address: with a start of 4096 and a _Val
                // of 4112, the index is 16 >> 3 = 2. After dja, the source is rebuilt from
                // fields[0] as it then stands, so it still names element 2 if the storage has been
                // replaced.
                int index = ((int)_Val - fields[0]) >> 3;
                // When the end equals the capacity end there is no free slot, so dja is asked for
                // one more element before the write.
                if((int)last == fields[2])
                {
                    dja(vector, 1u);
                }
                ulong* source = (ulong*)(fields[0] + index * 8);
                ulong* target = (ulong*)fields[1];
                // The write is skipped when the end address is null, but the end field is still
                // advanced by 8.
                if(target != null)
                {
                    *target = *source;
                }
                fields[1] += 8;
            }
            else
            {
                // Applies the same growth check to a value from outside the vector; _Val is read
                // from its original address after dja returns.
                if((int)last == fields[2])
                {
                    dja(vector, 1u);
                }
                ulong* target = (ulong*)fields[1];
                if(target != null)
                {
                    *target = *_Val;
                }
                fields[1] += 8;
            }
        }

        /// <summary>
        /// Clears a buffer laid out as three 32-bit ints. When the third int holds a non-zero
        /// address, the first two are zeroed, that address is passed to emv, and the third is
        /// zeroed. A second call therefore finds zero and does nothing.
        /// </summary>
        internal static unsafe void ddx(fbxsdk.kf* buffer)
        {
            int* fields = (int*)buffer;
            uint storage = (uint)fields[2];
            if(storage != 0)
            {
                fields[0] = 0;
                fields[1] = 0;
                emv((void*)storage);
                fields[2] = 0;
            }
        }

        /// <summary>
        /// Performs the same steps as ddx, for the other buffer type.
        /// </summary>
        internal static unsafe void dea(fbxsdk.kk* buffer)
        {
            int* fields = (int*)buffer;
            uint storage = (uint)fields[2];
            if(storage != 0)
            {
                fields[0] = 0;
                fields[1] = 0;
                emv((void*)storage);
                fields[2] = 0;
            }
        }

        /// <summary>
        /// Takes the handle's first 32-bit field as an address and passes it to eit.
        /// </summary>
        internal static unsafe void deb(msclr.interop.details.kp* handle)
        {
            eit((void*)*(int*)handle);
        }
    }
}
