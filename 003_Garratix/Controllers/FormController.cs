/*
 * Serves the form pages and lookup pages of an ASP.NET MVC app. Each data action resolves
 * IQGService from the IoC container at call time, fetches a form or one question answer, and
 * passes it as the model to the view named after the action. No state is kept between actions, so
 * they can be called in any order. The lookup actions share one data call and differ only in their
 * view.
 */
#pragma warning disable 1591

using System.Web.Mvc;
using Garratix.BusinessLogic.QGs;

namespace Garratix.Controllers
{
    public partial class FormController : Controller
    {
        /// <summary>
        /// Only callers that pass the MyAuthorize check reach this action. NoStore with Duration 0
        /// keeps the rendered form out of caches, so every request reads it fresh.
        /// </summary>
        [Pages.MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult ShowForm(int id, int entityId , int entityObjectId)
        {
            // Loads the form by id alone, and the service is resolved anew on each call.
            var form = BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormById(id);
            return View(form);
        }
        
        /// <summary>
        /// Carries the no-cache attribute but not MyAuthorize.
        /// </summary>
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult EditForm(int id, int entityId , int entityObjectId,string answeringCode)
        {
            // This overload takes entityObjectId before entityId, the reverse of this method's
            // parameter order, so keep that order when changing either signature.
            var form = BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormById(id , entityObjectId , entityId , answeringCode);
            return View(form);
        }
        
        [Pages.MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult DisplayForm(int id, int entityId , int entityObjectId , string answeringCode)
        {
            // Renders the view with no model. Any data this view shows must come from elsewhere,
            // because the route values bound here are not passed on.
            return View();
        }
        
        [Pages.MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult FormUpdate(int id, int entityId , int entityObjectId , string answeringCode)
        {
            return View();
        }
        
        
        public virtual ActionResult LocationLookUp(int id)
        {
            // Each lookup action below fetches one question answer by id through the same service
            // call and differs only in the view that renders it, so a change to the fetch must be
            // made in all of them.
            var lOGItemLookUp = BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(lOGItemLookUp);
        }

        public virtual ActionResult ProductLookUp(int id)
        {
            var lOGItemLookUp = BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(lOGItemLookUp);
        }

        public virtual ActionResult ProductGroupLookUp(int id)
        {
            var lOGItemLookUp = BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(lOGItemLookUp);
        }

        public virtual ActionResult SkillLookUp(int id)
        {
            var lOGItemLookUp = BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(lOGItemLookUp);
        }

        public virtual ActionResult PubProductLookUp(int id)
        {
            var lOGItemLookUp = BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(lOGItemLookUp);
        }

        public virtual ActionResult PubProductGroupLookUp(int id)
        {
            var pubProductGroup =
                BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(pubProductGroup);
        }
        public virtual ActionResult CompanyBrandLookUp(int id)
        {
            var companyBrand = BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(companyBrand);
        }
        public virtual ActionResult CompanyLookUp(int id)
        {
            var company = BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(company);
        }

        public virtual ActionResult HamayeshLookUp(int id)
        {
            var hamayesh = BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(hamayesh);
        }

        public virtual ActionResult UserLookUp(int id)
        {
            var user = BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(user);
        }

        public virtual ActionResult PakhshMarkazLookUp(int id)
        {
            var pakhshMarkaz =
                BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(pakhshMarkaz);
        }

        public virtual ActionResult PakhshLookUp(int id)
        {
            var pakhsh =
                BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(pakhsh);
        }

        public virtual ActionResult DoctorLookUp(int id)
        {
            var pakhsh =
                BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(pakhsh);
        }

        public virtual ActionResult DarokhaneLookUp(int id)
        {
            var pakhsh =
                BusinessLogic.Infrastructure.IoC.Resolve<IQGService>().GetFormQuestionAnswerById(id);
            return View(pakhsh);
        }
        /// <summary>
        /// Returns its view with no model and without the authorization or no-cache attributes used
        /// by the form actions.
        /// </summary>
        public virtual  ActionResult  EvaluationUserForm()
        {
            return View();
        }
    }
    
}

#pragma warning restore 1591
