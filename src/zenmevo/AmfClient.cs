/*
 * Minimal AMF-over-HTTP client. AsynCall gives each call a target id of the form "/n" and wraps it
 * in a body with its callback. Start serializes that body into a one-body message and posts it
 * with a map from target to call block. The constructor subscribes ResponeStreamDelegate, which
 * deserializes the reply and calls each response's callback, found by its target.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace zenmevo
{
    public class AmfClient
    {
        public delegate void AmfCallback(string className, string methodName, string target, string callBackType, object data);

		public string Gateway;
		public readonly string HttpContentType = "application/x-amf";
		public Array callBlocks;
		public struct CallBlock{
			public AmfCallback cb;
			public Fuel.AmfNet.Body body;
		}

		private int currentTargetId = 0;
		public int CurrentTargetId
		{
			get{
				return currentTargetId;
			}
		}

		public HttpHelper HttpHelper = new HttpHelper();

		public AmfClient(){
			// Subscribed once per client, so every posted request's reply comes back through
			// ResponeStreamDelegate.
			HttpHelper.responeStreamDelegateMethod += ResponeStreamDelegate;
		}

		public string AsynCall(string className,string methodName,object param,AmfCallback cb){
			if(Gateway==null){
				throw new Exception("Gateway not set");
			}
			
			// Post-increment gives ids "/0", "/1" and so on, unique only within this client.
			string targetId = "/"+(currentTargetId++);
			CallBlock block;
			block.cb = cb;
			block.body = new Fuel.AmfNet.Body(methodName,className,targetId,param);
			Start (block);
			return targetId;
		}

		public void Start(CallBlock CallB){

			Fuel.AmfNet.Message mess = new Fuel.AmfNet.Message();
			// A new map is made for each request and travels with the HTTP post, so replies are
			// matched only against that request's own call.
			Dictionary<string,CallBlock> callBlocks = new Dictionary<string, CallBlock>();
			mess.Bodies.Add(CallB.body);
			callBlocks[CallB.body.Target] = CallB;

			if (mess.Bodies.Count > 0)
			{
				MemoryStream mstream = new MemoryStream();
				Fuel.AmfNet.Serializer serializer = new Fuel.AmfNet.Serializer(mstream);



				serializer.SerializeBodies(mess);
				serializer.Close();
			
				HttpHelper.HttpPost(Gateway,HttpContentType,mstream.ToArray(),callBlocks);
			}
		}

		public void ResponeStreamDelegate(Stream st,Dictionary<string,CallBlock> callBlocks){

				Fuel.AmfNet.Deserializer deserializer = new Fuel.AmfNet.Deserializer(st);
				Fuel.AmfNet.Message callBakList = deserializer.DeserializeResponses();
				foreach (Fuel.AmfNet.Response response in callBakList.Response)
	            {
					// A missing target or an exception thrown by the callback is discarded here,
					// so later responses in the same message are still delivered.
					try
					{
						CallBlock cbk = callBlocks[response.Target];
						cbk.cb(cbk.body.MethodType,cbk.body.Method,response.Target, response.CallBack, response.Data);
					}
					catch
					{
						
					}
				}

		}





    }
    
}
