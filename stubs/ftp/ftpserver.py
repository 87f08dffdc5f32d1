#!/usr/bin/python3
"""Stand-in FTP server for the hosting account's FTP site, for local runs and tests.

The BELTELIO service downloads `<FtpFolder>/<db>_backup.bak` from the DiscountASP.NET
FTP account (ProcessFTP: MDTM, SIZE, DELE, RETR; TestFTPSettings: NLST on each folder
level). This launcher serves DIR with Debian's pyftpdlib (python3-pyftpdlib) to one
user with full permissions, listening and handing out passive ports on 127.0.0.1 only.

    /usr/bin/python3 stubs/ftp/ftpserver.py --port PORT --root DIR --user U --password P
                     [--host 127.0.0.1] [--passive-ports LOW-HIGH]

Sessions start in binary mode (TYPE I): Mono's FtpWebRequest sends SIZE without a TYPE
command first, and stock pyftpdlib refuses SIZE in ASCII mode ("550 SIZE not allowed in
ASCII mode"). A client's own TYPE A still switches to ASCII. Runs until killed.
"""

import argparse
import logging
import os
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


class BinaryFirstHandler(FTPHandler):
    """FTPHandler whose sessions start (and restart, on USER/REIN) in binary mode."""

    def on_connect(self):
        self._current_type = 'i'

    def flush_account(self):
        super().flush_account()
        self._current_type = 'i'


def main(argv=None):
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--port', type=int, required=True)
    parser.add_argument('--root', required=True, help='folder served as the FTP root')
    parser.add_argument('--user', required=True)
    parser.add_argument('--password', required=True)
    parser.add_argument('--host', default='127.0.0.1', help='address to listen on (default 127.0.0.1)')
    parser.add_argument('--passive-ports', default=None,
                        help='LOW-HIGH range for passive data connections (default: any free port)')
    args = parser.parse_args(argv)

    root = os.path.abspath(args.root)
    if not os.path.isdir(root):
        parser.error('--root is not a folder: %s' % root)

    logging.basicConfig(stream=sys.stdout, level=logging.INFO,
                        format='%(asctime)s ftp %(message)s')

    authorizer = DummyAuthorizer()
    # e l r a d f m w M T: every read and write permission, chmod and mtime included.
    authorizer.add_user(args.user, args.password, root, perm='elradfmwMT')

    handler = BinaryFirstHandler
    handler.authorizer = authorizer
    handler.banner = 'BELTELIO stand-in FTP server ready.'
    handler.masquerade_address = None
    handler.permit_foreign_addresses = False
    if args.passive_ports:
        low, high = (int(p) for p in args.passive_ports.split('-', 1))
        handler.passive_ports = range(low, high + 1)

    server = FTPServer((args.host, args.port), handler)
    server.max_cons = 64
    server.max_cons_per_ip = 0
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
    finally:
        server.close_all()
    return 0


if __name__ == '__main__':
    sys.exit(main())
