/*
 * Sorts node types into emitter, field, object and 2D-image families, maps each family's own type
 * enum to the matching node type, and stamps a relative path onto a parameter storage. The
 * Is...Node checks accept the XXX member of each family. The ...ToNodeType converters never
 * produce the XXX member; they fall back to NodeType.MAX for any value their switch does not list.
 * SetRelativePath writes one path into each path field whose paired name field is non-empty.
 */
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IDEParam
{
    public class NodeUtility
    {
        /// <summary>
        /// True for the seven emitter node types, EmitterXXX included; for example,
        /// NodeType.FieldWind gives false.
        /// </summary>
        public static bool IsEmitterNode(NodeType type)
        {
            return type == NodeType.EmitterXXX
                || type == NodeType.EmitterQuad
                || type == NodeType.EmitterParticle
                || type == NodeType.EmitterSimpleParticle
                || type == NodeType.EmitterMassParticle
                || type == NodeType.EmitterModel
                || type == NodeType.EmitterStripe
                ;
        }
        /// <summary>
        /// True for the eight field node types, FieldXXX included.
        /// </summary>
        public static bool IsFieldNode(NodeType type)
        {
            return type == NodeType.FieldXXX
                || type == NodeType.FieldGravity
                || type == NodeType.FieldWind
                || type == NodeType.FieldVortex
                || type == NodeType.FieldRadialpower
                || type == NodeType.FieldDeceleration
                || type == NodeType.FieldCollision
                || type == NodeType.FieldGoal
                ;
        }
        /// <summary>
        /// True only for ObjectXXX and ObjectReference.
        /// </summary>
        public static bool IsObjectNode(NodeType type)
        {
            return type == NodeType.ObjectXXX
                || type == NodeType.ObjectReference
                ;
        }
        /// <summary>
        /// True only for Image2dXXX and Image2dBackGround.
        /// </summary>
        public static bool IsImage2dNode(NodeType type)
        {
            return type == NodeType.Image2dXXX
                || type == NodeType.Image2dBackGround
                ;
        }

        /// <summary>
        /// Maps an emitter type onto its node type. Any EmitterType not named in the switch keeps
        /// the NodeType.MAX start value, which acts as the not-found result.
        /// </summary>
        public static NodeType EmitterTypeToNodeType(EmitterType emitter_type)
        {
            var node_type = NodeType.MAX;
            switch (emitter_type)
            {
                case EmitterType.Quad: node_type = NodeType.EmitterQuad; break;
                case EmitterType.Particle: node_type = NodeType.EmitterParticle; break;
                case EmitterType.SimpleParticle: node_type = NodeType.EmitterSimpleParticle; break;
                case EmitterType.MassParticle: node_type = NodeType.EmitterMassParticle; break;
                case EmitterType.Model: node_type = NodeType.EmitterModel; break;
                case EmitterType.Stripe: node_type = NodeType.EmitterStripe; break;
            }
            return node_type;
        }
        /// <summary>
        /// Same pattern for fields: the seven listed field types map across, and anything else
        /// yields NodeType.MAX.
        /// </summary>
        public static NodeType FieldTypeToNodeType(FieldType field_type)
        {
            var node_type = NodeType.MAX;
            switch (field_type)
            {
                case FieldType.Gravity: node_type = NodeType.FieldGravity; break;
                case FieldType.Wind: node_type = NodeType.FieldWind; break;
                case FieldType.Vortex: node_type = NodeType.FieldVortex; break;
                case FieldType.Radialpower: node_type = NodeType.FieldRadialpower; break;
                case FieldType.Deceleration: node_type = NodeType.FieldDeceleration; break;
                case FieldType.Collision: node_type = NodeType.FieldCollision; break;
                case FieldType.Goal: node_type = NodeType.FieldGoal; break;
            }
            return node_type;
        }
        /// <summary>
        /// Only ObjectType.Reference has a node type; every other value gives NodeType.MAX.
        /// </summary>
        public static NodeType ObjectTypeToNodeType(ObjectType object_type)
        {
            var node_type = NodeType.MAX;
            switch (object_type)
            {
                case ObjectType.Reference: node_type = NodeType.ObjectReference; break;
            }
            return node_type;
        }
        /// <summary>
        /// Only Image2dType.BackGround has a node type; every other value gives NodeType.MAX.
        /// </summary>
        public static NodeType Image2dTypeToNodeType(Image2dType image2d_type)
        {
            var node_type = NodeType.MAX;
            switch (image2d_type)
            {
                case Image2dType.BackGround: node_type = NodeType.Image2dBackGround; break;
            }
            return node_type;
        }

        /// <summary>
        /// Treats a resource reference as in use when its name is non-empty, and only then
        /// overwrites its relative path. This covers the reference node, the generate-shape, field,
        /// model and goal models, and both texture layer pictures. Paths paired with empty names
        /// keep their old value. Every name field is read through Length, so none may be null.
        /// </summary>
        public static void SetRelativePath(UberParamStorage res, string relative_path)
        {
            if (0 < res.Basic_Basic_ReferenceNodeName.Length)
            {
                res.Basic_Basic_ReferenceNodeRelativePath = relative_path;
            }
            if (0 < res.GenerateShape_Basic_ModelName.Length) 
            {
                res.GenerateShape_Basic_ModelRelativePath = relative_path;
            }
            if (0 < res.Field_Basic_ModelName.Length) 
            {
                res.Field_Basic_ModelRelativePath = relative_path;
            }
            if (0 < res.Model_Basic_ModelName.Length) 
            {
                res.Model_Basic_ModelRelativePath = relative_path;
            }
            if (0 < res.Texture_Layer1_PictureName.Length)
            {
                res.Texture_Layer1_PictureRelativePath = relative_path;
            }
            if (0 < res.Texture_Layer2_PictureName.Length)
            {
                res.Texture_Layer2_PictureRelativePath = relative_path;
            }
            if (0 < res.Goal_Basic_ModelName.Length)
            {
                res.Goal_Basic_ModelRelativePath = relative_path;
            }
        }
    }
}
