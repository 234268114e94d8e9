/*
 * Handles one WebSocket session for card payments through a PCPOS terminal on a serial port. Each
 * incoming message is taken as an amount: OnMessage creates a fresh PCPOS object and DoTransaction
 * fills it and sends the transaction. The library's GetResponse event later calls ResponseReady,
 * which parses the reply, sends a JSON Response to the client and drops the PCPOS object.
 * TransactionAllowable keeps one transaction outstanding; a message arriving while it is false
 * gets a NOTALLOWED description instead.
 */
using Hardware.Const;
using Intek.PcPosLibrary;
using System.Collections.Generic;
using System;
using WebSocketSharp;
using WebSocketSharp.Server;
using Newtonsoft.Json;

namespace UI.Tools.WebSocket.Channels
{
    class PaymentChannel : WebSocketBehavior
    {
        private string _baudRate;
        private string _posPort;
        private PCPOS pcpos;

        /// <summary>
        /// False from a successful send_transaction until ResponseReady runs; websocket-sharp
        /// builds one behavior per session, so the gate applies per connection, not across clients.
        /// </summary>
        private bool TransactionAllowable = true;

        public PaymentChannel(string posPort,string baudRate)
        {
            _posPort = posPort;
            _baudRate = baudRate;

        }

        private void InitializePos()
        {
            pcpos = new PCPOS();
            // Subscribing on a new object for each transaction keeps handlers from piling up on
            // one instance.
            pcpos.GetResponse += new PCPOS.ResponseEventHandler(ResponseReady);
        }

        private void DestroyPos()
        {
            pcpos = null;
        }

        protected override void OnMessage(MessageEventArgs e)
        {
            if (!TransactionAllowable)
            {
                var json = JsonConvert.SerializeObject(new Response() { description = "NOTALLOWED" });
                Send(json);
                return;
            }
                
            InitializePos();
            DoTransaction(e.Data);
        }

        private void DoTransaction(string amount)
        {
            try
            {
                pcpos.TerminalID = "";
                pcpos.PrCode = "";
                // The message text is passed through unchanged as the amount; no number parsing
                // happens here.
                pcpos.Amount = amount;
                pcpos.ConnectionType = PCPOS.cnType.cnSerial;
                pcpos.Ip = "192.168.1.100";
                pcpos.Port = 1362;
                pcpos.ComPort = _posPort;
                pcpos.send_transaction();
                // Set only after send_transaction returns; if any step above throws, the gate
                // stays open and the client gets the exception message as description with
                // IsSuccessfull false.
                TransactionAllowable = false;
            }
            catch (Exception ex)
            {
                Send(JsonConvert.SerializeObject(new Response() { description = ex.Message }));
            }
        }

        private void ResponseReady(string raw_response)
        {
            // pcpos must still be set here, so the PCPOS object is dropped only after its parsed
            // response has been read.
            var pcposResult = pcpos.Response.GetParsedResp(raw_response);
            Response result = TranslateResponse(pcposResult);
            Send(JsonConvert.SerializeObject(result));
            DestroyPos();
            // Reopening the gate after the reply is sent lets the client start the next payment.
            TransactionAllowable = true;
        }

        private Response TranslateResponse(string raw_response)
        {
            PosResponse pCPOSResponse = ParseInput(raw_response);

            var response = new Response();

            // Only response code 00 counts as success; known failure codes get a matching
            // description, and any other code, or a reply without RS, leaves description empty.
            if (pCPOSResponse.RS == "00")
            {
                response.IsSuccessfull = true;
            }

            switch (pCPOSResponse.RS)
            {
                case Constants.PardakhtNovin_InvalidTransaction_ResponseCode: response.description = Constants.PardakhtNovin_InvalidTransaction; break;
                case Constants.PardakhtNovin_LackOfCommunicationWithServer_ResponseCode: response.description = Constants.PardakhtNovin_LackOfCommunicationWithServer; break;
                case Constants.PardakhtNovin_CardExpired_ResponseCode: response.description = Constants.PardakhtNovin_CardExpired; break;
                case Constants.PardakhtNovin_InsufficientBalance_ResponseCode: response.description = Constants.PardakhtNovin_InsufficientBalance; break;
                case Constants.PardakhtNovin_InvalidPIN_ResponseCode: response.description = Constants.PardakhtNovin_InvalidPIN; break;
                case Constants.PardakhtNovin_InvalidCard_ResponseCode: response.description = Constants.PardakhtNovin_InvalidCard; break;
                case Constants.PardakhtNovin_TerminalTransactionNotPermitted_ResponseCode: response.description = Constants.PardakhtNovin_TerminalTransactionNotPermitted; break;
                case Constants.PardakhtNovin_ExceedsWithdrawalAmountLimit_ResponseCode: response.description = Constants.PardakhtNovin_ExceedsWithdrawalAmountLimit; break;
                case Constants.PardakhtNovin_AllowablePINTriesExceeded_ResponseCode: response.description = Constants.PardakhtNovin_AllowablePINTriesExceeded; break;
                case Constants.PardakhtNovin_CancellationRequest_ResponseCode: response.description = Constants.PardakhtNovin_CancellationRequest; break;
                default: response.description = ""; break;
            }

            return response;
        }

        private static PosResponse ParseInput(string input)
        {
            var result = new Dictionary<string, string>();

            // Reply text is read as key=value lines, e.g. "RS=00" gives key RS and value 00. A
            // line with no '=', an empty side or a second '=' does not split into exactly two
            // parts and is skipped; a repeated key keeps its last value.
            var lines = input.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var line in lines)
            {
                var keyValuePair = line.Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);

                if (keyValuePair.Length == 2)
                {
                    var key = keyValuePair[0].Trim();
                    var value = keyValuePair[1].Trim();
                    result[key] = value;
                }
            }
            return ParseToClass(result);
        }


        private static PosResponse ParseToClass(Dictionary<string, string> keyValuePairs)
        {
            var posResposne = new PosResponse();

            // Only the eight known keys are copied; other keys are ignored and absent ones stay
            // null.
            foreach (var pair in keyValuePairs)
            {
                switch (pair.Key)
                {
                    case "RS":
                        posResposne.RS = pair.Value;
                        break;
                    case "TR":
                        posResposne.TR = pair.Value;
                        break;
                    case "PN":
                        posResposne.PN = pair.Value;
                        break;
                    case "TM":
                        posResposne.TM = pair.Value;
                        break;
                    case "AM":
                        posResposne.AM = pair.Value;
                        break;
                    case "RN":
                        posResposne.RN = pair.Value;
                        break;
                    case "TI":
                        posResposne.TI = pair.Value;
                        break;
                    case "SR":
                        posResposne.SR = pair.Value;
                        break;
                }
            }

            return posResposne;
        }

        /// <summary>
        /// Serialized to JSON for the client with the property names as written.
        /// </summary>
        private class Response
        {
            public bool IsSuccessfull { get; set; }
            public string description { get; set; }
        }

        class PosResponse
        {
            public string RS { get; set; }
            public string TR { get; set; }
            public string PN { get; set; }
            public string TM { get; set; }
            public string AM { get; set; }
            public string RN { get; set; }
            public string TI { get; set; }
            public string SR { get; set; }
        }
    }
}
