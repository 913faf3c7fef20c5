using System.Collections.Generic;
using UnityEngine;

namespace BrireLor
{
    /// <summary>  
    /// Client-side loader for customizing an actor character's body.
    /// </summary>
    public class BlendshapeLoader : MonoBehaviour
    {
        /// <summary>
        /// Custom blendshape settings to apply on load, if defined.
        /// </summary>
        public Dictionary<string, float> Blendshapes = new Dictionary<string, float>();

        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string JawDefinitionName = "M_PP_Characters_Main_basicShapeKeys::jawDefinition";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string ForeheadWidthName = "M_PP_Characters_Main_basicShapeKeys::forehead_width";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string HeadShape02Name = "M_PP_Characters_Main_advancedShapeKeys::headShape02";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string HeadShape03Name = "M_PP_Characters_Main_advancedShapeKeys::headShape03";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string CheekboneSizeName = "M_PP_Characters_Main_advancedShapeKeys::cheekbone_size";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string CheekbonesThinName = "M_PP_Characters_Main_basicShapeKeys::cheekbones_thin";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string CheeksDepthName = "M_PP_Characters_Main_basicShapeKeys::cheeksDepth";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string EyelidsDepthName = "M_PP_Characters_Main_advancedShapeKeys::eyelids_depth";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string EyelidsSizeName = "M_PP_Characters_Main_advancedShapeKeys::eyelidsSize";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string EyelidsTopName = "M_PP_Characters_Main_advancedShapeKeys::eyelidsTop";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string EyelidsTopHeightName = "M_PP_Characters_Main_advancedShapeKeys::eyelidsTop_height";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string EyelidsInnerShapeName = "M_PP_Characters_Main_advancedShapeKeys::eyelids_inner_shape";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string EyelidsOuterShapeName = "M_PP_Characters_Main_advancedShapeKeys::eyelids_outer_shape";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string EyesAngleName = "M_PP_Characters_Main_advancedShapeKeys::eyesAngle";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string EyeInsideDepthName = "M_PP_Characters_Main_advancedShapeKeys::eye_inside_depth";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string ChinDepthName = "M_PP_Characters_Main_advancedShapeKeys::chin_depth";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string ChinDimpleName = "M_PP_Characters_Main_advancedShapeKeys::chin_dimple";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string ChinFillName = "M_PP_Characters_Main_basicShapeKeys::chinFill";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string ChinWidthName = "M_PP_Characters_Main_advancedShapeKeys::chinWidth";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string ChinNarrowName = "M_PP_Characters_Main_basicShapeKeys::chinNarrow";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string CleftChinName = "M_PP_Characters_Main_advancedShapeKeys::cleftChin";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string LipPeakName = "M_PP_Characters_Main_advancedShapeKeys::lipPeak";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string LipShape1Name = "M_PP_Characters_Main_advancedShapeKeys::lipShape01";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string LipShape2Name = "M_PP_Characters_Main_advancedShapeKeys::lipShape02";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string LipShape3Name = "M_PP_Characters_Main_advancedShapeKeys::lipShape03";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string LowerLipSizeName = "M_PP_Characters_Main_advancedShapeKeys::lowerLipSize";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string LowerLipWidthName = "M_PP_Characters_Main_advancedShapeKeys::lowerLip_width";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string LowerLipDepthName = "M_PP_Characters_Main_advancedShapeKeys::lowerLipDepth";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string UpperLipSizeName = "M_PP_Characters_Main_advancedShapeKeys::upperLipSize";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string UpperLipWidthName = "M_PP_Characters_Main_advancedShapeKeys::upperLip_width";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string UpperLipDepthName = "M_PP_Characters_Main_advancedShapeKeys::upperLipDepth";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string MouthHeightName = "M_PP_Characters_Main_advancedShapeKeys::mouth_height";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string MouthSizeName = "M_PP_Characters_Main_advancedShapeKeys::mouthSize";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string MouthWidthName = "M_PP_Characters_Main_advancedShapeKeys::mouthWidth";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseAngleName = "M_PP_Characters_Main_advancedShapeKeys::noseAngle";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseBridgeDepthName = "M_PP_Characters_Main_advancedShapeKeys::nose_bridge_depth";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseBridgeHeightName = "M_PP_Characters_Main_advancedShapeKeys::nose_bridge_height";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseBridgeScewName = "M_PP_Characters_Main_advancedShapeKeys::nose_bridge_scew";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseBridgeSlopeName = "M_PP_Characters_Main_advancedShapeKeys::nose_bridge_slope";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseBridgeWidthName = "M_PP_Characters_Main_advancedShapeKeys::nose_bridge_width";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseBumpName = "M_PP_Characters_Main_advancedShapeKeys::nose_bump";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseDepthName = "M_PP_Characters_Main_advancedShapeKeys::nose_depth";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseHeightName = "M_PP_Characters_Main_advancedShapeKeys::nose_height";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NosePinchName = "M_PP_Characters_Main_advancedShapeKeys::nosePinch";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseRidgeName = "M_PP_Characters_Main_advancedShapeKeys::noseRidge";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseRidgeWidthName = "M_PP_Characters_Main_advancedShapeKeys::nose_ridge_width";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseSidePositionName = "M_PP_Characters_Main_advancedShapeKeys::nose_side_position";
        /// <summary>
        /// Overridable string name of blendshape on actor's body mesh.
        /// </summary>
        public string NoseSizeName = "M_PP_Characters_Main_advancedShapeKeys::nose_size";
        /// <summary>  
        /// Reference to skin to modify.
        /// </summary>
        public SkinnedMeshRenderer MeshRenderer;
        /// <summary>
        /// Hairstyle to apply.
        /// </summary>
        public int HairstyleID;
        /// <summary>
        /// Facial hair to apply.
        /// </summary>
        public int FacialHairID;
        /// <summary>
        /// Facial detail to apply.
        /// </summary>
        public int FacialDetailID;
        /// <summary>
        /// Hair color red channel to apply.
        /// </summary>
        public int HairColorR;
        /// <summary>
        /// Hair color green channel to apply.
        /// </summary>
        public int HairColorG;
        /// <summary>
        /// Hair color blue channel to apply.
        /// </summary>
        public int HairColorB;
        /// <summary>
        /// Hair color alpha channel to apply.
        /// </summary>
        public int HairColorA;

        /// <summary>  
        /// Loads custom body propery mesh deformations from json file.
        /// </summary>
        public void LoadBlendshapes(Dictionary<string, float> blendshapes)
        {
            foreach (KeyValuePair<string, float> blendshape in blendshapes)
            {
                var nameField = GetType().GetField(blendshape.Key + "Name");
                int index = nameField == null ? -1 : MeshRenderer.sharedMesh.GetBlendShapeIndex((string)nameField.GetValue(this));
                if (index == -1)
                {
                    Debug.LogWarning("No blendshape " + blendshape.Key + " on " + name);
                    continue;
                }
                MeshRenderer.SetBlendShapeWeight(index, blendshape.Value);
            }
            Blendshapes = blendshapes;
        }
    }
}
