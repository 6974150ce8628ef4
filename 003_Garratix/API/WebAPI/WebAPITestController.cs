/*
 * Web API controller with two probe actions: one returns a random integer, and the other echoes
 * the posted string back after a fixed prefix.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using System.Web.Mvc;
using System.Security.Cryptography;
using Garratix.Web.API.DTO;

namespace Garratix.API.WebAPI
{
    public class WebAPITestController : ApiController
    {
        public int GetRandomInteger()
        {
            Random rand = new Random();
            // Next() returns a value from zero up to but not including int.MaxValue.
            return rand.Next();
        }


        public string PostString(string Input)
        {
            return "You sent the strings: " + Input;
        }
    }
}
