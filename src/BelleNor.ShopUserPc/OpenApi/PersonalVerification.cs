/*
 * Sends identity-verification requests and status queries for three providers (Kakao, Naver, PASS)
 * to a backend over HTTP, on behalf of the certify-identity dialog. Each of the six public methods
 * pairs a fixed relative path with a DTO type and delegates to the single generic Post helper.
 * Post serializes the body to JSON, blocks until the response arrives, and maps it to the response
 * DTO or to an exception. The injected HttpClient is the only state shared between calls, and
 * every path resolves against its BaseAddress.
 */
using System;
using System.Net.Http;
using System.Text;

using Newtonsoft.Json;

using BelleNor.ShopUserPc.FormDialog;

namespace BelleNor.ShopUserPc.OpenApi
{
    /// <summary>
    /// 본인인증 (카카오 / 네이버 / PASS) 서비스 API.
    /// HttpClient 의 BaseAddress 아래 identity/{kakao|naver|pass}/request (인증 요청) 와 .../status (상태 조회) 에 JSON POST.
    /// </summary>
    public class PersonalVerification : FormDlgCertifyIdentity.IPersonalVerification
    {
        /// <summary>
        /// Supplied by the caller and not disposed by this class.
        /// </summary>
        private readonly HttpClient _httpClient;

        public PersonalVerification(HttpClient httpClient)
        {
            // A null client fails here at construction rather than later on the first request.
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        }

        public FormDlgCertifyIdentity.PostIdentityRequestResponseDto PostRequestIdentityKakao(FormDlgCertifyIdentity.PostIdentityRequestRequestDto body)
        {
            return Post<FormDlgCertifyIdentity.PostIdentityRequestResponseDto>("identity/kakao/request", body);
        }

        public FormDlgCertifyIdentity.PostIdentityStatusResponseDto PostGetIdentityStatusKakao(FormDlgCertifyIdentity.PostIdentityStatusRequestDto body)
        {
            return Post<FormDlgCertifyIdentity.PostIdentityStatusResponseDto>("identity/kakao/status", body);
        }

        public FormDlgCertifyIdentity.PostIdentityRequestResponseDto PostRequestIdentityNaver(FormDlgCertifyIdentity.PostIdentityRequestRequestDto body)
        {
            return Post<FormDlgCertifyIdentity.PostIdentityRequestResponseDto>("identity/naver/request", body);
        }

        public FormDlgCertifyIdentity.PostIdentityStatusResponseDto PostGetIdentityStatusNaver(FormDlgCertifyIdentity.PostIdentityStatusRequestDto body)
        {
            return Post<FormDlgCertifyIdentity.PostIdentityStatusResponseDto>("identity/naver/status", body);
        }

        public FormDlgCertifyIdentity.PostIdentityRequestResponseDto PostRequestIdentityPass(FormDlgCertifyIdentity.PostIdentityRequestRequestDto body)
        {
            return Post<FormDlgCertifyIdentity.PostIdentityRequestResponseDto>("identity/pass/request", body);
        }

        public FormDlgCertifyIdentity.PostIdentityStatusResponseDto PostGetIdentityStatusPass(FormDlgCertifyIdentity.PostIdentityStatusRequestDto body)
        {
            return Post<FormDlgCertifyIdentity.PostIdentityStatusResponseDto>("identity/pass/status", body);
        }

        /// <summary>
        /// JSON POST, 응답 본문을 TResponse 로. 응답이 비었으면 null, HTTP 오류는 서버의 resultMessage (없으면 상태) 로 예외.
        /// (대화상자의 UI 스레드에서 불리므로 동기화 컨텍스트 없이 기다림)
        /// </summary>
        private TResponse Post<TResponse>(string relativePath, object body) where TResponse : class
        {
            string json = JsonConvert.SerializeObject(body);
            // Both the request content and the response are disposed when the block exits, after
            // the body text has been read.
            using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
            using (HttpResponseMessage response = _httpClient.PostAsync(relativePath, content).ConfigureAwait(false).GetAwaiter().GetResult())
            {
                // The body is read before the status check so that an error response can still
                // provide its message.
                string text = response.Content.ReadAsStringAsync().ConfigureAwait(false).GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    string message = null;
                    try
                    {
                        // Error bodies are read with the request-response DTO whatever TResponse
                        // is; a non-JSON body throws JsonException, which is swallowed so the
                        // status fallback is used.
                        message = JsonConvert.DeserializeObject<FormDlgCertifyIdentity.PostIdentityRequestResponseDto>(text)?.ResultMessage;
                    }
                    catch (JsonException) { }
                    // For example, a 503 with an HTML body gives the message "HTTP 503 Service
                    // Unavailable".
                    throw new HttpRequestException(string.IsNullOrEmpty(message) ? $"HTTP {(int)response.StatusCode} {response.ReasonPhrase}" : message);
                }
                // A successful but empty or whitespace-only body returns null, so callers must
                // handle null even when no exception is thrown.
                return string.IsNullOrWhiteSpace(text) ? null : JsonConvert.DeserializeObject<TResponse>(text);
            }
        }
    }
}
