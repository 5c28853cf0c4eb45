#!/usr/bin/env python3
# Stand-in for the sign-in service (Azure AD) that MSAL talks to: HTTPS on localhost with a
# self-signed certificate that it makes and that Mono trusts for the current user. It answers the
# user realm look-up (a managed account) and the token endpoint for the password and refresh_token
# grants, each time with a new access token, an id_token and client_info. Nothing is checked
# against a directory: any non-empty user name and password sign in.
#   python3 stubs/signin_service.py [command ...]
# serves until stopped, or, given a command, runs it while serving and exits with its status.
import base64, http.server, json, os, secrets, ssl, subprocess, sys, tempfile, threading, time, uuid
from urllib.parse import parse_qs, urlsplit

PORT = 8443
TENANT_ID = str(uuid.uuid5(uuid.NAMESPACE_DNS, 'localhost'))
refresh_tokens = {}


def b64url(data):
    return base64.urlsafe_b64encode(json.dumps(data).encode()).rstrip(b'=').decode()


class Handler(http.server.BaseHTTPRequestHandler):
    def answer(self, status, body):
        data = json.dumps(body).encode()
        self.send_response(status)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        path = urlsplit(self.path).path
        if not path.startswith('/common/userrealm/'):
            return self.answer(404, {'error': 'not_found'})
        domain = path.rsplit('/', 1)[1].rpartition('@')[2]
        self.answer(200, {'ver': '1.0', 'account_type': 'Managed', 'domain_name': domain,
                          'cloud_instance_name': 'localhost', 'cloud_audience_urn': 'urn:federation:localhost'})

    def do_POST(self):
        if not urlsplit(self.path).path.endswith('/oauth2/v2.0/token'):
            return self.answer(404, {'error': 'not_found'})
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(int(self.headers['Content-Length'])).decode()).items()}
        grant = form.get('grant_type')
        if grant == 'password':
            if not form.get('username') or not form.get('password'):
                return self.refuse('A user name and a password are required.')
            username = form['username']
        elif grant == 'refresh_token':
            username = refresh_tokens.get(form.get('refresh_token'))
            if username is None:
                return self.refuse('The refresh token was not issued by this service.')
        else:
            return self.answer(400, {'error': 'unsupported_grant_type', 'error_description': 'Unsupported grant type.'})
        self.issue(username, form)

    def refuse(self, description):
        self.answer(400, {'error': 'invalid_grant', 'error_description': description, 'error_codes': [50126]})

    def issue(self, username, form):
        oid, now = str(uuid.uuid5(uuid.NAMESPACE_URL, username)), int(time.time())
        id_token = b64url({'alg': 'none', 'typ': 'JWT'}) + '.' + b64url({
            'aud': form.get('client_id'), 'iss': 'https://localhost:%d/%s/v2.0' % (PORT, TENANT_ID),
            'iat': now, 'nbf': now, 'exp': now + 3600, 'name': username, 'oid': oid,
            'preferred_username': username, 'sub': oid, 'tid': TENANT_ID, 'ver': '2.0'}) + '.'
        refresh_token = secrets.token_urlsafe(32)
        refresh_tokens[refresh_token] = username
        scopes = [s for s in form.get('scope', '').split() if s not in ('openid', 'profile', 'offline_access')]
        self.answer(200, {'token_type': 'Bearer', 'scope': ' '.join(scopes), 'expires_in': 3600,
                          'ext_expires_in': 3600, 'access_token': secrets.token_urlsafe(32),
                          'refresh_token': refresh_token, 'id_token': id_token,
                          'client_info': b64url({'uid': oid, 'utid': TENANT_ID})})


def main():
    server = http.server.ThreadingHTTPServer(('localhost', PORT), Handler)
    with tempfile.TemporaryDirectory() as folder:
        cert, key = os.path.join(folder, 'cert.pem'), os.path.join(folder, 'key.pem')
        # A subject of its own each run: Mono's store files a certificate under its subject's hash,
        # and cert-sync drops a trusted certificate that shares it with the new one.
        subprocess.run(['openssl', 'req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-days', '2',
                        '-subj', '/CN=sign-in stand-in ' + secrets.token_hex(8),
                        '-addext', 'subjectAltName=DNS:localhost', '-keyout', key, '-out', cert],
                       check=True, capture_output=True)
        subprocess.run(['cert-sync', '--user', cert], check=True, capture_output=True)
        context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        context.load_cert_chain(cert, key)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    if len(sys.argv) == 1:
        server.serve_forever()
    threading.Thread(target=server.serve_forever, daemon=True).start()
    sys.exit(subprocess.call(sys.argv[1:]))


if __name__ == '__main__':
    main()
