namespace Garratix.BusinessLogic.Data
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using Garratix.BusinessLogic.Doctors;
    using Garratix.BusinessLogic.Darokhanes;
    using Garratix.BusinessLogic.Profile;
    
    /// <summary>
    /// There are no comments for Garratix.BusinessLogic.Data.GarratixObjectContext in the schema.
    /// </summary>
    public partial class GarratixObjectContext : ObjectContext
    {
        #region Function Imports
        /// <summary>
        /// There are no comments for Sp_MW_DarokhaneFileVisit_ActionPlan in the schema.
        /// </summary>
        /// <param name="darokhaneID">No Metadata Documentation available.</param>
        public ObjectResult<DarokhaneFile> Sp_MW_DarokhaneFileVisit_ActionPlan(Nullable<int> darokhaneID)
        {
            ObjectParameter darokhaneIDParameter;
            if (darokhaneID.HasValue)
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", darokhaneID);
            }
            else
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", typeof(int));
            }
    
            return base.ExecuteFunction<DarokhaneFile>("Sp_MW_DarokhaneFileVisit_ActionPlan", darokhaneIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_DarokhaneFileForms in the schema.
        /// </summary>
        /// <param name="darokhaneID">No Metadata Documentation available.</param>
        public ObjectResult<DarokhaneFileForm> SP_MW_DarokhaneFileForms(Nullable<int> darokhaneID)
        {
            ObjectParameter darokhaneIDParameter;
            if (darokhaneID.HasValue)
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", darokhaneID);
            }
            else
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", typeof(int));
            }
    
            return base.ExecuteFunction<DarokhaneFileForm>("SP_MW_DarokhaneFileForms", darokhaneIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_DarokhaneFileProductAdoptionGroup in the schema.
        /// </summary>
        /// <param name="darokhaneID">No Metadata Documentation available.</param>
        public ObjectResult<DarokhaneFileProduct> SP_MW_DarokhaneFileProductAdoptionGroup(Nullable<int> darokhaneID)
        {
            ObjectParameter darokhaneIDParameter;
            if (darokhaneID.HasValue)
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", darokhaneID);
            }
            else
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", typeof(int));
            }
    
            return base.ExecuteFunction<DarokhaneFileProduct>("SP_MW_DarokhaneFileProductAdoptionGroup", darokhaneIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_DarokhaneFileProductAdoption in the schema.
        /// </summary>
        /// <param name="darokhaneId">No Metadata Documentation available.</param>
        public ObjectResult<DarokhaneFileProductDetails> SP_MW_DarokhaneFileProductAdoption(Nullable<int> darokhaneId)
        {
            ObjectParameter darokhaneIdParameter;
            if (darokhaneId.HasValue)
            {
                darokhaneIdParameter = new ObjectParameter("DarokhaneId", darokhaneId);
            }
            else
            {
                darokhaneIdParameter = new ObjectParameter("DarokhaneId", typeof(int));
            }
    
            return base.ExecuteFunction<DarokhaneFileProductDetails>("SP_MW_DarokhaneFileProductAdoption", darokhaneIdParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_ShowDarokhaneSmsResult in the schema.
        /// </summary>
        /// <param name="darokhaneID">No Metadata Documentation available.</param>
        public ObjectResult<DarokhaneDarokhaneConatctInfo> SP_MW_ShowDarokhaneSmsResult(Nullable<int> darokhaneID)
        {
            ObjectParameter darokhaneIDParameter;
            if (darokhaneID.HasValue)
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", darokhaneID);
            }
            else
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", typeof(int));
            }
    
            return base.ExecuteFunction<DarokhaneDarokhaneConatctInfo>("SP_MW_ShowDarokhaneSmsResult", darokhaneIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_DarokhaneAddress_Up in the schema.
        /// </summary>
        /// <param name="darokhaneAddressID">No Metadata Documentation available.</param>
        /// <param name="darokhaneID">No Metadata Documentation available.</param>
        /// <param name="locationID">No Metadata Documentation available.</param>
        /// <param name="address">No Metadata Documentation available.</param>
        /// <param name="postCode">No Metadata Documentation available.</param>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="lat">No Metadata Documentation available.</param>
        /// <param name="lang">No Metadata Documentation available.</param>
        /// <param name="darokhaneHospitalTogglingCode">No Metadata Documentation available.</param>
        /// <param name="routeID">No Metadata Documentation available.</param>
        public int SP_MW_DarokhaneAddress_Up(Nullable<int> darokhaneAddressID, Nullable<int> darokhaneID, Nullable<int> locationID, string address, string postCode, Nullable<int> userID, Nullable<double> lat, Nullable<double> lang, Nullable<int> darokhaneHospitalTogglingCode, Nullable<int> routeID)
        {
            ObjectParameter darokhaneAddressIDParameter;
            if (darokhaneAddressID.HasValue)
            {
                darokhaneAddressIDParameter = new ObjectParameter("DarokhaneAddressID", darokhaneAddressID);
            }
            else
            {
                darokhaneAddressIDParameter = new ObjectParameter("DarokhaneAddressID", typeof(int));
            }
    
            ObjectParameter darokhaneIDParameter;
            if (darokhaneID.HasValue)
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", darokhaneID);
            }
            else
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", typeof(int));
            }
    
            ObjectParameter locationIDParameter;
            if (locationID.HasValue)
            {
                locationIDParameter = new ObjectParameter("LocationID", locationID);
            }
            else
            {
                locationIDParameter = new ObjectParameter("LocationID", typeof(int));
            }
    
            ObjectParameter addressParameter;
            if (address != null)
            {
                addressParameter = new ObjectParameter("Address", address);
            }
            else
            {
                addressParameter = new ObjectParameter("Address", typeof(string));
            }
    
            ObjectParameter postCodeParameter;
            if (postCode != null)
            {
                postCodeParameter = new ObjectParameter("PostCode", postCode);
            }
            else
            {
                postCodeParameter = new ObjectParameter("PostCode", typeof(string));
            }
    
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter latParameter;
            if (lat.HasValue)
            {
                latParameter = new ObjectParameter("Lat", lat);
            }
            else
            {
                latParameter = new ObjectParameter("Lat", typeof(double));
            }
    
            ObjectParameter langParameter;
            if (lang.HasValue)
            {
                langParameter = new ObjectParameter("Lang", lang);
            }
            else
            {
                langParameter = new ObjectParameter("Lang", typeof(double));
            }
    
            ObjectParameter darokhaneHospitalTogglingCodeParameter;
            if (darokhaneHospitalTogglingCode.HasValue)
            {
                darokhaneHospitalTogglingCodeParameter = new ObjectParameter("DarokhaneHospitalTogglingCode", darokhaneHospitalTogglingCode);
            }
            else
            {
                darokhaneHospitalTogglingCodeParameter = new ObjectParameter("DarokhaneHospitalTogglingCode", typeof(int));
            }
    
            ObjectParameter routeIDParameter;
            if (routeID.HasValue)
            {
                routeIDParameter = new ObjectParameter("RouteID", routeID);
            }
            else
            {
                routeIDParameter = new ObjectParameter("RouteID", typeof(int));
            }
    
            return ExecuteFunction("SP_MW_DarokhaneAddress_Up", darokhaneAddressIDParameter, darokhaneIDParameter, locationIDParameter, addressParameter, postCodeParameter, userIDParameter, latParameter, langParameter, darokhaneHospitalTogglingCodeParameter, routeIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_DoctorAddress_Up in the schema.
        /// </summary>
        /// <param name="doctorAddressID">No Metadata Documentation available.</param>
        /// <param name="doctorID">No Metadata Documentation available.</param>
        /// <param name="locationID">No Metadata Documentation available.</param>
        /// <param name="address">No Metadata Documentation available.</param>
        /// <param name="postCode">No Metadata Documentation available.</param>
        /// <param name="telephone">No Metadata Documentation available.</param>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="lat">No Metadata Documentation available.</param>
        /// <param name="lang">No Metadata Documentation available.</param>
        /// <param name="routeID">No Metadata Documentation available.</param>
        public int SP_MW_DoctorAddress_Up(Nullable<int> doctorAddressID, Nullable<int> doctorID, Nullable<int> locationID, string address, string postCode, string telephone, Nullable<int> userID, Nullable<double> lat, Nullable<double> lang, Nullable<int> routeID)
        {
            ObjectParameter doctorAddressIDParameter;
            if (doctorAddressID.HasValue)
            {
                doctorAddressIDParameter = new ObjectParameter("DoctorAddressID", doctorAddressID);
            }
            else
            {
                doctorAddressIDParameter = new ObjectParameter("DoctorAddressID", typeof(int));
            }
    
            ObjectParameter doctorIDParameter;
            if (doctorID.HasValue)
            {
                doctorIDParameter = new ObjectParameter("DoctorID", doctorID);
            }
            else
            {
                doctorIDParameter = new ObjectParameter("DoctorID", typeof(int));
            }
    
            ObjectParameter locationIDParameter;
            if (locationID.HasValue)
            {
                locationIDParameter = new ObjectParameter("LocationID", locationID);
            }
            else
            {
                locationIDParameter = new ObjectParameter("LocationID", typeof(int));
            }
    
            ObjectParameter addressParameter;
            if (address != null)
            {
                addressParameter = new ObjectParameter("Address", address);
            }
            else
            {
                addressParameter = new ObjectParameter("Address", typeof(string));
            }
    
            ObjectParameter postCodeParameter;
            if (postCode != null)
            {
                postCodeParameter = new ObjectParameter("PostCode", postCode);
            }
            else
            {
                postCodeParameter = new ObjectParameter("PostCode", typeof(string));
            }
    
            ObjectParameter telephoneParameter;
            if (telephone != null)
            {
                telephoneParameter = new ObjectParameter("Telephone", telephone);
            }
            else
            {
                telephoneParameter = new ObjectParameter("Telephone", typeof(string));
            }
    
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter latParameter;
            if (lat.HasValue)
            {
                latParameter = new ObjectParameter("Lat", lat);
            }
            else
            {
                latParameter = new ObjectParameter("Lat", typeof(double));
            }
    
            ObjectParameter langParameter;
            if (lang.HasValue)
            {
                langParameter = new ObjectParameter("Lang", lang);
            }
            else
            {
                langParameter = new ObjectParameter("Lang", typeof(double));
            }
    
            ObjectParameter routeIDParameter;
            if (routeID.HasValue)
            {
                routeIDParameter = new ObjectParameter("RouteID", routeID);
            }
            else
            {
                routeIDParameter = new ObjectParameter("RouteID", typeof(int));
            }
    
            return ExecuteFunction("SP_MW_DoctorAddress_Up", doctorAddressIDParameter, doctorIDParameter, locationIDParameter, addressParameter, postCodeParameter, telephoneParameter, userIDParameter, latParameter, langParameter, routeIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_HospitalAddress_Up in the schema.
        /// </summary>
        /// <param name="hospitalAddressID">No Metadata Documentation available.</param>
        /// <param name="hospitalID">No Metadata Documentation available.</param>
        /// <param name="locationID">No Metadata Documentation available.</param>
        /// <param name="address">No Metadata Documentation available.</param>
        /// <param name="postCode">No Metadata Documentation available.</param>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="lat">No Metadata Documentation available.</param>
        /// <param name="lang">No Metadata Documentation available.</param>
        /// <param name="routeID">No Metadata Documentation available.</param>
        public int SP_MW_HospitalAddress_Up(Nullable<int> hospitalAddressID, Nullable<int> hospitalID, Nullable<int> locationID, string address, string postCode, Nullable<int> userID, Nullable<double> lat, Nullable<double> lang, Nullable<int> routeID)
        {
            ObjectParameter hospitalAddressIDParameter;
            if (hospitalAddressID.HasValue)
            {
                hospitalAddressIDParameter = new ObjectParameter("HospitalAddressID", hospitalAddressID);
            }
            else
            {
                hospitalAddressIDParameter = new ObjectParameter("HospitalAddressID", typeof(int));
            }
    
            ObjectParameter hospitalIDParameter;
            if (hospitalID.HasValue)
            {
                hospitalIDParameter = new ObjectParameter("HospitalID", hospitalID);
            }
            else
            {
                hospitalIDParameter = new ObjectParameter("HospitalID", typeof(int));
            }
    
            ObjectParameter locationIDParameter;
            if (locationID.HasValue)
            {
                locationIDParameter = new ObjectParameter("LocationID", locationID);
            }
            else
            {
                locationIDParameter = new ObjectParameter("LocationID", typeof(int));
            }
    
            ObjectParameter addressParameter;
            if (address != null)
            {
                addressParameter = new ObjectParameter("Address", address);
            }
            else
            {
                addressParameter = new ObjectParameter("Address", typeof(string));
            }
    
            ObjectParameter postCodeParameter;
            if (postCode != null)
            {
                postCodeParameter = new ObjectParameter("PostCode", postCode);
            }
            else
            {
                postCodeParameter = new ObjectParameter("PostCode", typeof(string));
            }
    
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter latParameter;
            if (lat.HasValue)
            {
                latParameter = new ObjectParameter("Lat", lat);
            }
            else
            {
                latParameter = new ObjectParameter("Lat", typeof(double));
            }
    
            ObjectParameter langParameter;
            if (lang.HasValue)
            {
                langParameter = new ObjectParameter("Lang", lang);
            }
            else
            {
                langParameter = new ObjectParameter("Lang", typeof(double));
            }
    
            ObjectParameter routeIDParameter;
            if (routeID.HasValue)
            {
                routeIDParameter = new ObjectParameter("RouteID", routeID);
            }
            else
            {
                routeIDParameter = new ObjectParameter("RouteID", typeof(int));
            }
    
            return ExecuteFunction("SP_MW_HospitalAddress_Up", hospitalAddressIDParameter, hospitalIDParameter, locationIDParameter, addressParameter, postCodeParameter, userIDParameter, latParameter, langParameter, routeIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_DarokhanePakhsCode_Check_Ins in the schema.
        /// </summary>
        /// <param name="darokhaneID">No Metadata Documentation available.</param>
        /// <param name="pakhshID">No Metadata Documentation available.</param>
        /// <param name="pakhshmarkazID">No Metadata Documentation available.</param>
        /// <param name="code">No Metadata Documentation available.</param>
        /// <param name="visitorName">No Metadata Documentation available.</param>
        /// <param name="contactNumber">No Metadata Documentation available.</param>
        /// <param name="moassesName">No Metadata Documentation available.</param>
        /// <param name="address">No Metadata Documentation available.</param>
        /// <param name="darokhanePakhshCodeID">No Metadata Documentation available.</param>
        public int SP_MW_DarokhanePakhsCode_Check_Ins(Nullable<int> darokhaneID, Nullable<int> pakhshID, Nullable<int> pakhshmarkazID, string code, string visitorName, string contactNumber, string moassesName, string address, ObjectParameter darokhanePakhshCodeID)
        {
            ObjectParameter darokhaneIDParameter;
            if (darokhaneID.HasValue)
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", darokhaneID);
            }
            else
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", typeof(int));
            }
    
            ObjectParameter pakhshIDParameter;
            if (pakhshID.HasValue)
            {
                pakhshIDParameter = new ObjectParameter("PakhshID", pakhshID);
            }
            else
            {
                pakhshIDParameter = new ObjectParameter("PakhshID", typeof(int));
            }
    
            ObjectParameter pakhshmarkazIDParameter;
            if (pakhshmarkazID.HasValue)
            {
                pakhshmarkazIDParameter = new ObjectParameter("PakhshmarkazID", pakhshmarkazID);
            }
            else
            {
                pakhshmarkazIDParameter = new ObjectParameter("PakhshmarkazID", typeof(int));
            }
    
            ObjectParameter codeParameter;
            if (code != null)
            {
                codeParameter = new ObjectParameter("Code", code);
            }
            else
            {
                codeParameter = new ObjectParameter("Code", typeof(string));
            }
    
            ObjectParameter visitorNameParameter;
            if (visitorName != null)
            {
                visitorNameParameter = new ObjectParameter("VisitorName", visitorName);
            }
            else
            {
                visitorNameParameter = new ObjectParameter("VisitorName", typeof(string));
            }
    
            ObjectParameter contactNumberParameter;
            if (contactNumber != null)
            {
                contactNumberParameter = new ObjectParameter("ContactNumber", contactNumber);
            }
            else
            {
                contactNumberParameter = new ObjectParameter("ContactNumber", typeof(string));
            }
    
            ObjectParameter moassesNameParameter;
            if (moassesName != null)
            {
                moassesNameParameter = new ObjectParameter("MoassesName", moassesName);
            }
            else
            {
                moassesNameParameter = new ObjectParameter("MoassesName", typeof(string));
            }
    
            ObjectParameter addressParameter;
            if (address != null)
            {
                addressParameter = new ObjectParameter("Address", address);
            }
            else
            {
                addressParameter = new ObjectParameter("Address", typeof(string));
            }
    
            return ExecuteFunction("SP_MW_DarokhanePakhsCode_Check_Ins", darokhaneIDParameter, pakhshIDParameter, pakhshmarkazIDParameter, codeParameter, visitorNameParameter, contactNumberParameter, moassesNameParameter, addressParameter, darokhanePakhshCodeID);
        }

        /// <summary>
        /// There are no comments for SP_MW_RES_GetUserResourceTree in the schema.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="loginUserId">No Metadata Documentation available.</param>
        public ObjectResult<UserResourceTree> SP_MW_RES_GetUserResourceTree(Nullable<int> userID, Nullable<int> loginUserId)
        {
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter loginUserIdParameter;
            if (loginUserId.HasValue)
            {
                loginUserIdParameter = new ObjectParameter("LoginUserId", loginUserId);
            }
            else
            {
                loginUserIdParameter = new ObjectParameter("LoginUserId", typeof(int));
            }
    
            return base.ExecuteFunction<UserResourceTree>("SP_MW_RES_GetUserResourceTree", userIDParameter, loginUserIdParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_Res_GetUserObjectTree in the schema.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="loginUserId">No Metadata Documentation available.</param>
        public ObjectResult<UserObjectTree> SP_MW_Res_GetUserObjectTree(Nullable<int> userID, Nullable<int> loginUserId)
        {
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter loginUserIdParameter;
            if (loginUserId.HasValue)
            {
                loginUserIdParameter = new ObjectParameter("LoginUserId", loginUserId);
            }
            else
            {
                loginUserIdParameter = new ObjectParameter("LoginUserId", typeof(int));
            }
    
            return base.ExecuteFunction<UserObjectTree>("SP_MW_Res_GetUserObjectTree", userIDParameter, loginUserIdParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_Res_SetAllRes in the schema.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="userName">No Metadata Documentation available.</param>
        public int SP_MW_Res_SetAllRes(Nullable<int> userID, string userName)
        {
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter userNameParameter;
            if (userName != null)
            {
                userNameParameter = new ObjectParameter("UserName", userName);
            }
            else
            {
                userNameParameter = new ObjectParameter("UserName", typeof(string));
            }
    
            return ExecuteFunction("SP_MW_Res_SetAllRes", userIDParameter, userNameParameter);
        }

        /// <summary>
        /// There are no comments for SP_Tbl_UserResAnbarINSERT in the schema.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="anbarTypeID">No Metadata Documentation available.</param>
        /// <param name="anbarID">No Metadata Documentation available.</param>
        /// <param name="anbarGhesmatID">No Metadata Documentation available.</param>
        /// <param name="insertDateID">No Metadata Documentation available.</param>
        /// <param name="insertUserID">No Metadata Documentation available.</param>
        public ObjectResult<UserResAnbar> SP_Tbl_UserResAnbarINSERT(Nullable<int> userID, Nullable<int> anbarTypeID, Nullable<int> anbarID, Nullable<int> anbarGhesmatID, Nullable<int> insertDateID, Nullable<int> insertUserID)
        {
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter anbarTypeIDParameter;
            if (anbarTypeID.HasValue)
            {
                anbarTypeIDParameter = new ObjectParameter("AnbarTypeID", anbarTypeID);
            }
            else
            {
                anbarTypeIDParameter = new ObjectParameter("AnbarTypeID", typeof(int));
            }
    
            ObjectParameter anbarIDParameter;
            if (anbarID.HasValue)
            {
                anbarIDParameter = new ObjectParameter("AnbarID", anbarID);
            }
            else
            {
                anbarIDParameter = new ObjectParameter("AnbarID", typeof(int));
            }
    
            ObjectParameter anbarGhesmatIDParameter;
            if (anbarGhesmatID.HasValue)
            {
                anbarGhesmatIDParameter = new ObjectParameter("AnbarGhesmatID", anbarGhesmatID);
            }
            else
            {
                anbarGhesmatIDParameter = new ObjectParameter("AnbarGhesmatID", typeof(int));
            }
    
            ObjectParameter insertDateIDParameter;
            if (insertDateID.HasValue)
            {
                insertDateIDParameter = new ObjectParameter("InsertDateID", insertDateID);
            }
            else
            {
                insertDateIDParameter = new ObjectParameter("InsertDateID", typeof(int));
            }
    
            ObjectParameter insertUserIDParameter;
            if (insertUserID.HasValue)
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", insertUserID);
            }
            else
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", typeof(int));
            }
    
            return base.ExecuteFunction<UserResAnbar>("SP_Tbl_UserResAnbarINSERT", userIDParameter, anbarTypeIDParameter, anbarIDParameter, anbarGhesmatIDParameter, insertDateIDParameter, insertUserIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_Tbl_UserResAnbarINSERT in the schema.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="anbarTypeID">No Metadata Documentation available.</param>
        /// <param name="anbarID">No Metadata Documentation available.</param>
        /// <param name="anbarGhesmatID">No Metadata Documentation available.</param>
        /// <param name="insertDateID">No Metadata Documentation available.</param>
        /// <param name="insertUserID">No Metadata Documentation available.</param>
        /// <param name="mergeOption">The merge option to use when adding entities to the object context.</param>
        public ObjectResult<UserResAnbar> SP_Tbl_UserResAnbarINSERT(Nullable<int> userID, Nullable<int> anbarTypeID, Nullable<int> anbarID, Nullable<int> anbarGhesmatID, Nullable<int> insertDateID, Nullable<int> insertUserID, MergeOption mergeOption)
        {
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter anbarTypeIDParameter;
            if (anbarTypeID.HasValue)
            {
                anbarTypeIDParameter = new ObjectParameter("AnbarTypeID", anbarTypeID);
            }
            else
            {
                anbarTypeIDParameter = new ObjectParameter("AnbarTypeID", typeof(int));
            }
    
            ObjectParameter anbarIDParameter;
            if (anbarID.HasValue)
            {
                anbarIDParameter = new ObjectParameter("AnbarID", anbarID);
            }
            else
            {
                anbarIDParameter = new ObjectParameter("AnbarID", typeof(int));
            }
    
            ObjectParameter anbarGhesmatIDParameter;
            if (anbarGhesmatID.HasValue)
            {
                anbarGhesmatIDParameter = new ObjectParameter("AnbarGhesmatID", anbarGhesmatID);
            }
            else
            {
                anbarGhesmatIDParameter = new ObjectParameter("AnbarGhesmatID", typeof(int));
            }
    
            ObjectParameter insertDateIDParameter;
            if (insertDateID.HasValue)
            {
                insertDateIDParameter = new ObjectParameter("InsertDateID", insertDateID);
            }
            else
            {
                insertDateIDParameter = new ObjectParameter("InsertDateID", typeof(int));
            }
    
            ObjectParameter insertUserIDParameter;
            if (insertUserID.HasValue)
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", insertUserID);
            }
            else
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", typeof(int));
            }
    
            return base.ExecuteFunction<UserResAnbar>("SP_Tbl_UserResAnbarINSERT", mergeOption, userIDParameter, anbarTypeIDParameter, anbarIDParameter, anbarGhesmatIDParameter, insertDateIDParameter, insertUserIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_Tbl_UserResLocationINSERT in the schema.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="locationID">No Metadata Documentation available.</param>
        /// <param name="insertDateID">No Metadata Documentation available.</param>
        /// <param name="insertUserID">No Metadata Documentation available.</param>
        public ObjectResult<UserResLocation> SP_Tbl_UserResLocationINSERT(Nullable<int> userID, Nullable<int> locationID, Nullable<int> insertDateID, Nullable<int> insertUserID)
        {
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter locationIDParameter;
            if (locationID.HasValue)
            {
                locationIDParameter = new ObjectParameter("LocationID", locationID);
            }
            else
            {
                locationIDParameter = new ObjectParameter("LocationID", typeof(int));
            }
    
            ObjectParameter insertDateIDParameter;
            if (insertDateID.HasValue)
            {
                insertDateIDParameter = new ObjectParameter("InsertDateID", insertDateID);
            }
            else
            {
                insertDateIDParameter = new ObjectParameter("InsertDateID", typeof(int));
            }
    
            ObjectParameter insertUserIDParameter;
            if (insertUserID.HasValue)
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", insertUserID);
            }
            else
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", typeof(int));
            }
    
            return base.ExecuteFunction<UserResLocation>("SP_Tbl_UserResLocationINSERT", userIDParameter, locationIDParameter, insertDateIDParameter, insertUserIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_Tbl_UserResLocationINSERT in the schema.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="locationID">No Metadata Documentation available.</param>
        /// <param name="insertDateID">No Metadata Documentation available.</param>
        /// <param name="insertUserID">No Metadata Documentation available.</param>
        /// <param name="mergeOption">The merge option to use when adding entities to the object context.</param>
        public ObjectResult<UserResLocation> SP_Tbl_UserResLocationINSERT(Nullable<int> userID, Nullable<int> locationID, Nullable<int> insertDateID, Nullable<int> insertUserID, MergeOption mergeOption)
        {
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter locationIDParameter;
            if (locationID.HasValue)
            {
                locationIDParameter = new ObjectParameter("LocationID", locationID);
            }
            else
            {
                locationIDParameter = new ObjectParameter("LocationID", typeof(int));
            }
    
            ObjectParameter insertDateIDParameter;
            if (insertDateID.HasValue)
            {
                insertDateIDParameter = new ObjectParameter("InsertDateID", insertDateID);
            }
            else
            {
                insertDateIDParameter = new ObjectParameter("InsertDateID", typeof(int));
            }
    
            ObjectParameter insertUserIDParameter;
            if (insertUserID.HasValue)
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", insertUserID);
            }
            else
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", typeof(int));
            }
    
            return base.ExecuteFunction<UserResLocation>("SP_Tbl_UserResLocationINSERT", mergeOption, userIDParameter, locationIDParameter, insertDateIDParameter, insertUserIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_Tbl_UserResPakhshINSERT in the schema.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="pakhshID">No Metadata Documentation available.</param>
        /// <param name="pakhshMarkazID">No Metadata Documentation available.</param>
        /// <param name="insertDateID">No Metadata Documentation available.</param>
        /// <param name="insertUserID">No Metadata Documentation available.</param>
        public ObjectResult<UserResPakhsh> SP_Tbl_UserResPakhshINSERT(Nullable<int> userID, Nullable<int> pakhshID, Nullable<int> pakhshMarkazID, Nullable<int> insertDateID, Nullable<int> insertUserID)
        {
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter pakhshIDParameter;
            if (pakhshID.HasValue)
            {
                pakhshIDParameter = new ObjectParameter("PakhshID", pakhshID);
            }
            else
            {
                pakhshIDParameter = new ObjectParameter("PakhshID", typeof(int));
            }
    
            ObjectParameter pakhshMarkazIDParameter;
            if (pakhshMarkazID.HasValue)
            {
                pakhshMarkazIDParameter = new ObjectParameter("PakhshMarkazID", pakhshMarkazID);
            }
            else
            {
                pakhshMarkazIDParameter = new ObjectParameter("PakhshMarkazID", typeof(int));
            }
    
            ObjectParameter insertDateIDParameter;
            if (insertDateID.HasValue)
            {
                insertDateIDParameter = new ObjectParameter("InsertDateID", insertDateID);
            }
            else
            {
                insertDateIDParameter = new ObjectParameter("InsertDateID", typeof(int));
            }
    
            ObjectParameter insertUserIDParameter;
            if (insertUserID.HasValue)
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", insertUserID);
            }
            else
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", typeof(int));
            }
    
            return base.ExecuteFunction<UserResPakhsh>("SP_Tbl_UserResPakhshINSERT", userIDParameter, pakhshIDParameter, pakhshMarkazIDParameter, insertDateIDParameter, insertUserIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_Tbl_UserResPakhshINSERT in the schema.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="pakhshID">No Metadata Documentation available.</param>
        /// <param name="pakhshMarkazID">No Metadata Documentation available.</param>
        /// <param name="insertDateID">No Metadata Documentation available.</param>
        /// <param name="insertUserID">No Metadata Documentation available.</param>
        /// <param name="mergeOption">The merge option to use when adding entities to the object context.</param>
        public ObjectResult<UserResPakhsh> SP_Tbl_UserResPakhshINSERT(Nullable<int> userID, Nullable<int> pakhshID, Nullable<int> pakhshMarkazID, Nullable<int> insertDateID, Nullable<int> insertUserID, MergeOption mergeOption)
        {
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter pakhshIDParameter;
            if (pakhshID.HasValue)
            {
                pakhshIDParameter = new ObjectParameter("PakhshID", pakhshID);
            }
            else
            {
                pakhshIDParameter = new ObjectParameter("PakhshID", typeof(int));
            }
    
            ObjectParameter pakhshMarkazIDParameter;
            if (pakhshMarkazID.HasValue)
            {
                pakhshMarkazIDParameter = new ObjectParameter("PakhshMarkazID", pakhshMarkazID);
            }
            else
            {
                pakhshMarkazIDParameter = new ObjectParameter("PakhshMarkazID", typeof(int));
            }
    
            ObjectParameter insertDateIDParameter;
            if (insertDateID.HasValue)
            {
                insertDateIDParameter = new ObjectParameter("InsertDateID", insertDateID);
            }
            else
            {
                insertDateIDParameter = new ObjectParameter("InsertDateID", typeof(int));
            }
    
            ObjectParameter insertUserIDParameter;
            if (insertUserID.HasValue)
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", insertUserID);
            }
            else
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", typeof(int));
            }
    
            return base.ExecuteFunction<UserResPakhsh>("SP_Tbl_UserResPakhshINSERT", mergeOption, userIDParameter, pakhshIDParameter, pakhshMarkazIDParameter, insertDateIDParameter, insertUserIDParameter);
        }

        #endregion

    }
}
